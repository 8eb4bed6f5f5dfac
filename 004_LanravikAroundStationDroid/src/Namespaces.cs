// Namespaces that the app's files import and that hold nothing the code uses.

namespace Lanravik.AroundStation.Droid.Services { }

namespace Lanravik.AroundStation.Droid.Bootstrap { }

namespace ProgressIndicatorSample.Code { }
