/*
 * Holds fixed, shared lists of accepted input types, one list per delegate; readonly fixes only
 * the reference, not the list contents.
 */
using System;
using System.Collections.Generic;
using RALNONO.EFMODEL.DataModels;
using RALNONO.SDO;

namespace RALNONO.MANAGER.Core
{
    /// <summary>
    /// The data types each write delegate accepts.
    /// </summary>
    static class TypeCollection
    {
        internal static readonly List<Type> RalnonoActivityLog = new List<Type>() { typeof(RALNONO_ACTIVITY_LOG) };
        /// <summary>
        /// The OTP delegate takes four request shapes: by login name, by mobile, by mobile with a
        /// message format, or a verify request.
        /// </summary>
        internal static readonly List<Type> RalnonoOtp = new List<Type>() { typeof(OtpRequiredSDO), typeof(OtpRequiredOnlySDO), typeof(OtpRequiredOnlyWithMessageSDO), typeof(OtpVerifySDO) };
    }
}
