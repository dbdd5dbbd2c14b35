// The checkout form imports this namespace; no type of it is needed.
namespace MILELOR.Common { }
