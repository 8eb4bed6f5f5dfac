// Namespaces that the core's files import and that hold nothing the code uses.

namespace Lanravik.AroundStation.Resources { }

namespace Lanravik.AroundStation.ViewModels.ViewCriterias { }
