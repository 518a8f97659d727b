namespace SolvoRio.StdLib.AccessRight
{
    /// <summary>
    /// The rights a user holds on a screen; 0 refuses the action, any other value allows it.
    /// </summary>
    public class AccessRights
    {
        public int Access;
        public int Edit;
        public int Delete;
        public int New;
        public int Print;
    }
}
