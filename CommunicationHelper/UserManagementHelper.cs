/*
 * Shared helper for user operations such as search, login, OTP checks, saving and updating users,
 * sign-out, password reset and keep-alive. Each public method pairs its request with one
 * UserServiceActions value, calls the inherited SendRequest and returns the reply untouched, so
 * login or OTP results are neither inspected nor stored here. Service returns
 * Services.UserManagement. Apart from the singleton the class has no field, so this code accepts
 * calls in any order. Any required sequence, such as login before OTP validation, rests with the
 * caller and the service.
 */
using Common.Constants;
using Common.Message.UserMessages;
using CTMS.Constants;
using Framework.Definitions;
using RestSharp;
using System.Threading;


namespace CommunicationHelper
{
    public class UserManagementHelper : CommunicationHelperBase
    {
        private static UserManagementHelper _instance;

        /// <summary>
        /// Private, so the helper is reached only through Instance.
        /// </summary>
        private UserManagementHelper()
        {

        }

        /// <summary>
        /// Lazy singleton, like the other helpers. When two threads read it first at once, only
        /// the first instance stored is kept, and both get it.
        /// </summary>
        public static UserManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    Interlocked.CompareExchange(ref _instance, new UserManagementHelper(), null);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Several methods here carry a Do prefix, but only the action value, SearchUsers here,
        /// chooses the operation.
        /// </summary>
        public SearchUserRes DoUserSearch(SearchUserReq request)
        {
          
            var response = SendRequest<SearchUserRes>(request, UserServiceActions.SearchUsers);

            return response;
        }

        /// <summary>
        /// The login reply is handed back without being kept. This class stores no session data for
        /// later calls such as DoValidateOtp or DoSignOut, so the caller must carry anything those
        /// requests need.
        /// </summary>
        public UserLoginRes DoUserLogin(UserLoginReq request)
        {
          
            var response = SendRequest<UserLoginRes>(request, UserServiceActions.UserLogin);

            return response;
        }

        public ValidateOtpRes DoValidateOtp(ValidateOtpReq request)
        {
           
            var response = SendRequest<ValidateOtpRes>(request, UserServiceActions.ValidateOtp);

            return response;
        }

        public SaveUserRes DoSaveUser(SaveUserReq request)
        {
           
            var response = SendRequest<SaveUserRes>(request, UserServiceActions.SaveUser);

            return response;
        }

        public UpdateUserRes DoUpdateUser(UpdateUserReq request)
        {
            
            var response = SendRequest<UpdateUserRes>(request, UserServiceActions.UpdateUser);

            return response;
        }

        public SignOutRes DoSignOut(SignOutReq request)
        {
            var response = SendRequest<SignOutRes>(request, UserServiceActions.SignOut);

            return response;
        }

        public FetchUserRes GetUser(FetchUserReq request)
        {
            var response = SendRequest<FetchUserRes>(request, UserServiceActions.FetchUser);

            return response;
        }

        public ActivateUserRes ActivateUser(ActivateUserReq request)
        {
            var response = SendRequest<ActivateUserRes>(request, UserServiceActions.ActivateUser);

            return response;
        }

        /// <summary>
        /// Takes a GenerateTerminalUserIdReq and returns GenerateTerminalUserIdRes, yet it sends
        /// the action GenerateUserId.
        /// </summary>
        public GenerateTerminalUserIdRes GenerateUserId(GenerateTerminalUserIdReq request)
        {
            var response = SendRequest<GenerateTerminalUserIdRes>(request, UserServiceActions.GenerateUserId);

            return response;
        }

        public RegisterUserRes RegisterUser(RegisterUserReq request)
        {
            var response = SendRequest<RegisterUserRes>(request, UserServiceActions.RegisterUser);

            return response;
        }

        public ResetPasswordRes ResetUserPassword(ResetPasswordReq request)
        {
            var response = SendRequest<ResetPasswordRes>(request, UserServiceActions.ResetUserPassword);

            return response;
        }

        public SendEmailRes SendEmail(SendEmailReq request)
        {
            var response = SendRequest<SendEmailRes>(request, UserServiceActions.SendEmail);

            return response;
        }


        /// <summary>
        /// Sends the action constant named UpdatePasswordReq, whose name ends in Req unlike the
        /// other actions; the reply is read as UpdatePasswordRes.
        /// </summary>
        public UpdatePasswordRes UpdatePassword(UpdatePasswordReq request)
        {
            var response = SendRequest<UpdatePasswordRes>(request, UserServiceActions.UpdatePasswordReq);
            return response;
        }


        /// <summary>
        /// The keep-alive is sent under its own SessionKeepAlive action, and its reply is read as
        /// SessionKeepAliveRes.
        /// </summary>
        public SessionKeepAliveRes SessionKeepAlive(SessionKeepAliveReq request)
        {
            var response = SendRequest<SessionKeepAliveRes>(request, UserServiceActions.SessionKeepAlive);
            return response;
        }

        /// <summary>
        /// The Service suffix is in the method name only. It sends ForgotPasswordTrials, and
        /// CheckForgotPasswordOtpService below sends CheckForgotPasswordOtp, like any other action.
        /// </summary>
        public ForgotPasswordTrialsRes ForgotPasswordTrialsService(ForgotPasswordTrialsReq request)
        {
            var response = SendRequest<ForgotPasswordTrialsRes>(request, UserServiceActions.ForgotPasswordTrials);
            return response;
        }

        public CheckForgotPasswordOtpRes CheckForgotPasswordOtpService(CheckForgotPasswordOtpReq request)
        {
            var response = SendRequest<CheckForgotPasswordOtpRes>(request, UserServiceActions.CheckForgotPasswordOtp);
            return response;
        }

        /// <summary>
        /// Overrides the inherited Service property to return Services.UserManagement for
        /// CommunicationHelperBase to read.
        /// </summary>
        protected override Services Service { get { return Services.UserManagement; } }
    }
}
