namespace RALNONO.LibraryBug
{
    /// <summary>
    /// A bug code put on the param for the caller; DatabaseBug gives it.
    /// </summary>
    public class Bug
    {
        public string code;

        public enum Enum
        {
            A006,
            A007,
            A013,
            BehaviorFactory,
            Common__DataNotFound,
            Common__InvalidData,
            ERROR_CREATE_DATA,
            ERROR_NOT_INIT_BEHAVIOR,
            ERROR_SEND_OTP_FAILED,
            NOT_FOUND,
            PARAM,
            PARAM_IN_PUT_IS_NULL,
            SYSTEM_ERROR_1,
            SYSTEM_ERROR_3,
            SYSTEM_ERROR_4,
            SYSTEM_ERROR_9
        }
    }
}
