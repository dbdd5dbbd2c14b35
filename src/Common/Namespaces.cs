// Namespaces that FrmPayBrileNor.5.cs imports and no type of this program needs yet.
namespace MILELOR.Common { }
