using System;
using System.Windows.Threading;
using quaviVio.Database;
using quaviVio.DataModel;


/*
 * The SlipTimerManager class is a singleton which stops the timers of all slips that have a running timer.
 */
namespace quaviVio
{
    public class SlipTimerManager
    {
        #region Public properties

        public static SlipTimerManager Instance { get; } = new SlipTimerManager();

        #endregion

        #region Public methods

        public void StopAllTimers()
        {
            // Loads only slips whose TimerOn column is 1.
            var activeSlips = DatabaseManager.Instance.AllSlips("TimerOn == 1");

            foreach (SlipDataClass slip in activeSlips)
            {
                // Each slip is stopped, stamped with the current UTC time and written back one at
                // a time, so a failed update leaves the earlier slips already stopped.
                slip.TurnOnOffTimer(false);
                slip.timestamp = DateTime.Now.ToUniversalTime();
                DatabaseManager.Instance.UpdateTable("SLIP", slip);
            }
        }

        #endregion
    }
}
