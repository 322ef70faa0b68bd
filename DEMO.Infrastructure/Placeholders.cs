// Namespaces that module files import but take nothing from: each needs one type to exist.
namespace UiControl.Common { public class NamespacePlaceholder { } }
namespace UiControl.BaseListView.Events { public class NamespacePlaceholder { } }
namespace DEMO.Services.ION { public class NamespacePlaceholder { } }
namespace DEMO.Utility.Forms { public class NamespacePlaceholder { } }
namespace DEMO.Utility.PAO.DataAccessLayer.DataCreators { public class NamespacePlaceholder { } }
namespace DEMO.Utility.UIInterface.Commads { public class NamespacePlaceholder { } }
namespace DEMO.Utility.PropertyHelpers { public class NamespacePlaceholder { } }
