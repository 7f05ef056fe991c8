/*
 * Wraps a single value of any type; GetWatchCount uses it with int.
 */
namespace VideoSecurityWindows.API.Models
{
    class ValueModel<T>
    {
        public T value { get; set; }
    }
}
