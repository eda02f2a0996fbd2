/*
 * Declares an internal class that holds no state and has an empty constructor.
 */
namespace CloudFax.Quamevel.Framework
{
    using System.Web;

    internal class ClsSoap
    {
        public ClsSoap(){}
    }
}
