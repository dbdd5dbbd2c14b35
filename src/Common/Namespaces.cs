// Namespaces that FrmPayBrileNor.5.cs imports and no type of this program needs yet.
namespace MILELOR.Common { }
namespace MILELOR.Cloud.POS.Device.Cash { }
namespace MILELOR.Cloud.POS.Device.Print { }
