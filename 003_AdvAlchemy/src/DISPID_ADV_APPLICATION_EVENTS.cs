namespace AdvAlchemy
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///These DispIDs are for use with applications which display 
    ///  AdvVOLUME document images, routing and checkout
    ///  for the Advanced ImageViewer and Advanced Capture applications.
    ///</summary>
    [GuidAttribute("BE84D253-23A5-4B54-AE0B-81D99C32D46F")]
    public enum DISPID_ADV_APPLICATION_EVENTS : int
    {
        
        /// <summary>
        /// Application event DispIDs start at 100 and run in sequence. The values are matched by
        /// number on the COM side, so an existing entry must never be renumbered.
        /// </summary>
        DISPID_BEFORE_MOUNT_REQUEST = 100,
        
        /// <summary>
        /// Raised when a document is checked out. It is paired with the check-in and undo-checkout
        /// IDs that follow.
        /// </summary>
        DISPID_ON_LS_CHECKOUT = 101,
        
        DISPID_ON_LS_CHECKIN = 102,
        
        /// <summary>
        /// Undo of a checkout is a separate event from check-in, so a handler must watch both to
        /// track checkout state.
        /// </summary>
        DISPID_ON_LS_UNDO_CHECKOUT = 103,
    }
}
