// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.UserMessages
{
    /// <summary>
    /// Each Req type here is posted as the JSON body by one UserManagementHelper method, and its
    /// Res is what SendRequest reads back, or null when the call fails.
    /// </summary>
    public class ActivateUserReq { }
    public class ActivateUserRes { }
    public class CheckForgotPasswordOtpReq { }
    public class CheckForgotPasswordOtpRes { }
    public class FetchUserReq { }
    public class FetchUserRes { }
    public class ForgotPasswordTrialsReq { }
    public class ForgotPasswordTrialsRes { }
    /// <summary>
    /// Sent by GenerateUserId under the GenerateUserId action, not under a name matching this type.
    /// </summary>
    public class GenerateTerminalUserIdReq { }
    public class GenerateTerminalUserIdRes { }
    public class RegisterUserReq { }
    public class RegisterUserRes { }
    /// <summary>
    /// Sent by ResetUserPassword under the ResetUserPassword action.
    /// </summary>
    public class ResetPasswordReq { }
    public class ResetPasswordRes { }
    public class SaveUserReq { }
    public class SaveUserRes { }
    public class SearchUserReq { }
    public class SearchUserRes { }
    public class SendEmailReq { }
    public class SendEmailRes { }
    public class SessionKeepAliveReq { }
    public class SessionKeepAliveRes { }
    public class SignOutReq { }
    public class SignOutRes { }
    public class UpdatePasswordReq { }
    public class UpdatePasswordRes { }
    public class UpdateUserReq { }
    public class UpdateUserRes { }
    public class UserLoginReq { }
    public class UserLoginRes { }
    /// <summary>
    /// Used by DoValidateOtp for login codes; forgot-password codes are checked through
    /// CheckForgotPasswordOtpReq instead.
    /// </summary>
    public class ValidateOtpReq { }
    public class ValidateOtpRes { }
}
