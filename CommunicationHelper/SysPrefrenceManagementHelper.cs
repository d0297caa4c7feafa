/*
 * Reads and writes system preferences and the system mode through one shared, lazily created
 * object. Fetch and save sit beside get-mode and update-mode calls. Each sends its request to the
 * inherited SendRequest under a SysPrefrenceServiceActions constant and returns the typed reply.
 * The Service override supplies the preference service value.
 */
using Common.Message.SysPrefrencesMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class SysPrefrenceManagementHelper : CommunicationHelperBase
    {
        private static SysPrefrenceManagementHelper _instance;
        private SysPrefrenceManagementHelper() { }
        public static SysPrefrenceManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // CompareExchange leaves an already set field untouched, so only the first
                    // object stored is ever returned.
                    Interlocked.CompareExchange(ref _instance, new SysPrefrenceManagementHelper(), null);
                }
                return _instance;
            }
        }

        public FetchSysPrefrenceRes FetchSysPrefrence(FetchSysPrefrenceReq request)
        {
            FetchSysPrefrenceRes response =
                SendRequest<FetchSysPrefrenceRes>(request, SysPrefrenceServiceActions.FetchSysPrefrence);
            return response;
        }

        public SaveSysPrefrenceRes DoSaveSysPrefrence(SaveSysPrefrenceReq request)
        {
            SaveSysPrefrenceRes response =
                SendRequest<SaveSysPrefrenceRes>(request, SysPrefrenceServiceActions.SaveSysPrefrence);
            return response;
        }

        /// <summary>
        /// Despite the Do prefix, this call uses the GetSystemMode action, while DoUpdateSystemMode
        /// below uses UpdateSystemMode.
        /// </summary>
        public GetSystemModeRes DoGetSystemMode(GetSystemModeReq request)
        {
            GetSystemModeRes response =
                SendRequest<GetSystemModeRes>(request, SysPrefrenceServiceActions.GetSystemMode);
            return response;
        }

        public UpdateSystemModeRes DoUpdateSystemMode(UpdateSystemModeReq request)
        {
            UpdateSystemModeRes response =
                SendRequest<UpdateSystemModeRes>(request, SysPrefrenceServiceActions.UpdateSystemMode);
            return response;
        }


        protected override Services Service
        {
            get { return Services.SysPrefrenceService; }
        }


    }

}
