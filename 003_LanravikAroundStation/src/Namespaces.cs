// Namespaces that the core's and the app's files import and that hold nothing the code uses.

namespace Lanravik.AroundStation.Resources { }

namespace Lanravik.AroundStation.ViewModels.ViewCriterias { }

namespace Lanravik.AroundStation.Messages { }

namespace Lanravik.AroundStation.ViewModels.Facebook { }

namespace Lanravik.AroundStation.Model.Url { }

namespace Lanravik.Statistics { }
