// Names that RosStat files import but take nothing from: each needs a type to exist.
namespace ViewStateRepository { internal class NamespacePlaceholder { } }
namespace WorkStateRepository { internal class NamespacePlaceholder { } }
namespace DEMO.RosStat.Common { public class PackState { } }
namespace DEMO.RosStat.View { public interface ITableView { } }
