namespace FennoNor
{
    public class Config
    {
        /// <summary>
        /// The deployment of the knowledge-base service that a call goes to.
        /// </summary>
        public enum Server
        {
            Dev,
            Prod
        }
    }
}
