/*
 * Tells which kind of caller, web application or web API, is involved.
 */
namespace Common
{
    public enum AccesorType
    {
        WebAPP,
        WebAPI
    }
}
