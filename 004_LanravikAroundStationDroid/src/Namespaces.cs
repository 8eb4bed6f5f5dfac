// Namespaces that the app's files import and that hold nothing the code uses. (An empty
// namespace of the core is not in its assembly, so the core's ones are declared here too.)

namespace Lanravik.AroundStation.Droid.Services { }

namespace Lanravik.AroundStation.Droid.Bootstrap { }

namespace ProgressIndicatorSample.Code { }

namespace Android.Graphics.Drawables.ShapeDrawables { }

namespace Lanravik.AroundStation.Messages { }

namespace Lanravik.AroundStation.ViewModels.Facebook { }

namespace Lanravik.AroundStation.Model.Url { }

namespace Lanravik.Statistics { }
