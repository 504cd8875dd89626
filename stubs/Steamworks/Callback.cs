// Stand-in for Steamworks.NET's Callback<T> (registers a handler for a Steam callback).
// Steam never runs here, so no callback is ever dispatched.
namespace Steamworks
{
    public sealed class Callback<T>
    {
        public delegate void DispatchDelegate(T param);

        private readonly DispatchDelegate _func;

        private Callback(DispatchDelegate func)
        {
            _func = func;
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            return new Callback<T>(func);
        }
    }
}
