namespace CloudFax.Quamevel.Framework
{
    using System.Threading;
    using System.Web;

    /*============================================================================
    '  파 일  명 : ClsThread.cs
    '  설     명 : Thread Class
    '  작성  일자 : 2019.12.13
    '===============================================================================*/
    internal class ClsThread
    {
        /// <summary>
        /// Has no members beyond the constructor and is internal to this assembly.
        /// </summary>
        public ClsThread(){}
    }
}
