// Namespaces that FrmPayBrileNor.ItemDiscount.cs imports and no type of this program needs yet.
namespace MILELOR.Common { }
