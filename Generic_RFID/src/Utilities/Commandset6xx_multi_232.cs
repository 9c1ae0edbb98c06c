/*
 * Behaves like the single-register command set, except that DoGetConfig reports HasTagType as true
 * after the base sets it false.
 */
using Generic_RFID.Models;
using Generic_RFID.Utilities;

namespace Generic_RFID.Utilities
{
    class CommandSet6xx_multi_232 : Commandset6xx_232
    {
        public CommandSet6xx_multi_232(string firmware) : base(firmware)
        {

        }

        public override void DoGetConfig(Communicator communicator)
        {
            base.DoGetConfig(communicator);
            HasTagType = true;
        }


    }
}
