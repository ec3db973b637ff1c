/*
 * Delegates that convert an input into a value, untyped internally or typed publicly.
 */
namespace LitJson
{
    internal delegate object ImporterFunc(object input);
    public delegate TValue ImporterFunc<TJson,TValue>(TJson input);
}
