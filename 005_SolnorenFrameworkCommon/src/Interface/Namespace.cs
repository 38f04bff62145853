namespace Solnoren.Framework.Common.Interface
{
    // SCEnvSystem names this namespace in a using; the first commit holds no type in it.
}
