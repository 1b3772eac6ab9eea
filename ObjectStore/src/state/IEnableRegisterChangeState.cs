namespace ObjectStore.state
{
    /// <summary>
    /// this item can register changed state by others
    /// </summary>
    public interface IEnableRegisterChangeState 
    {
        /// <summary>
        /// wehter state of object should be tracked or not 
        /// strongly recommended to not stay in false vhange state for long time
        /// <br></br>
        /// because both bussines object layer and manged change state layer 
        /// share the same thing this controles both layers,if bussiness will get unreliable most of time this method is called
        /// when false the undo and changed state obviously become uncostumized
        /// </summary>
        bool EnableRegisterChangeStateObject { get; set; }

        void ForceStoreAllChangesObject();
    }
}
