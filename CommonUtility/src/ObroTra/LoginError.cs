/*
 * Lists the outcomes of a login attempt, with aliases so callers in different modules can use
 * their own names for the same result.
 */
namespace ObroTra
{
    public enum LoginError
    {
        /// <summary>
        /// Numbering starts at 1, so the codes run up to LoginCancel = 8. The value 0, which is the
        /// default of an unset LoginError, matches no member.
        /// </summary>
        LoginSucess = 1,
        LoginNameOrPWDError,
        LoginQuestionAndAnswerError,
        LoginImageError,
        LoginMobileCodeError,
        LoginUnknowError,
        LoginKaiqiErr,
        LoginCancel,

        LOGIN_ERROR_SUC = LoginSucess,
        LOGIN_SUCC = LoginSucess,
        Suc = LoginSucess,
        eLogin_Success = LoginSucess,
        success = LoginSucess,
        LOGIN_ERROR_USERNAME = LoginNameOrPWDError,
        PasswordError = LoginNameOrPWDError,
        LOGIN_ERROR_ANWSER = LoginQuestionAndAnswerError,
        CaptError = LoginQuestionAndAnswerError,
        LOGIN_ERROR_VERCODE = LoginImageError,
        ImageError = LoginImageError,
        LOGIN_ERROR_MOBILE_VERCODE = LoginMobileCodeError,
        PhoneError = LoginMobileCodeError,
        LOGIN_ERROR_EXCEPTION = LoginUnknowError,
        NoDefineError = LoginUnknowError,
        LOGIN_ERROR_NOT_KAIQI = LoginKaiqiErr,
        LOGIN_ERROR_CANCEL = LoginCancel,
        Cancel = LoginCancel
    }
}
