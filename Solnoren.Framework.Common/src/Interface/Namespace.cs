namespace Solnoren.Framework.Common.Interface
{
    // SCEnvSystem names this namespace in a using; no type lives in it.
}
