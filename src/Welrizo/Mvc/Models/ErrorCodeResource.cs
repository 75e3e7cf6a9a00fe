/*
 * Error payload that holds only a numeric code.
 */
namespace Welrizo.Mvc.Models
{
    public class ErrorCodeResource
    {
        public int Code { get; set; }
    }
}
