// Namespaces that first-commit files import but that hold no type of their own (a using needs them to exist).
namespace Core.KZLibrary3.BLL { }
namespace Core.KZLibrary3.DAL { }
namespace TelreRo.TrainingManager.ViewForms.ViewTabs { }
namespace TelreRo.TrainingManager.BLL.ReferenceTables { }
namespace TelreRo.Common.UserControls { }
