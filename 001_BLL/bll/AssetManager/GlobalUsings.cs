// Several first-commit files use System types without "using System;".
global using System;
global using System.Collections.Generic;

// Namespaces the first-commit files import but whose types they don't use.
namespace AssetManager.Userforms { }
namespace EvsaZa.Common { }
namespace KZControls { }
namespace TelreRo.Common.Data { }
namespace TelreRo.Common.Logger { }
