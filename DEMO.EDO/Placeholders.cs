// Namespaces that EDO files import but take nothing from: each needs one type to exist.
namespace DEMO.EDO.MyTest { internal class NamespacePlaceholder { } }
namespace DEMO.Common { internal class NamespacePlaceholder { } }
namespace DEMO.Computer { internal class NamespacePlaceholder { } }
