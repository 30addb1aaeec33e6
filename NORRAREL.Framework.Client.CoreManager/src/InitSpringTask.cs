/*
 * Reports a progress message, then loads the Spring.NET application context through
 * ContextRegistry.GetContext. Any failure goes to the UI exception handler and is then reported
 * through OnStop with a fixed message.
 */
using System;
using Spring.Context.Support;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class InitSpringTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60964));
            try
            {
                ContextRegistry.GetContext();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                OnStop(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60996));
            }

        }


    }
}
