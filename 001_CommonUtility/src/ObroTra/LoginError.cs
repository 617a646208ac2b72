namespace ObroTra
{
    public enum LoginError
    {
        /// <summary>
        /// Success starts at 1, so a value of 0 matches no member and means no result was set.
        /// </summary>
        LoginSucess = 1,
        LoginNameOrPWDError,
        LoginQuestionAndAnswerError,
        LoginImageError,
        LoginMobileCodeError,
        LoginUnknowError,
        LoginKaiqiErr,
        LoginCancel
    }
}
