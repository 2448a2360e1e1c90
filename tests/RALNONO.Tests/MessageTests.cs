/*
 * Checks that MessageUtil adds a message's Vietnamese text to a CommonParam with its argument
 * filled in, and only once when the same call is repeated, and that BugUtil records a bug by its
 * enum name.
 */
using Inventec.Core;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;
using RALNONO.MANAGER.Base;
using Xunit;

namespace RALNONO.Tests
{
    public class MessageTests
    {
        [Fact]
        public void SetMessageAddsTheVietnameseTextOnceFilledFromItsArguments()
        {
            CommonParam param = new CommonParam();
            MessageUtil.SetMessage(param, Message.Enum.TonTaiMa, "R01");
            // The repeated call adds nothing: the expected list below holds the filled text only
            // once, followed by the locked-data text.
            MessageUtil.SetMessage(param, Message.Enum.TonTaiMa, "R01");
            MessageUtil.SetMessage(param, Message.Enum.Common__DataLocked);

            Assert.Equal(new[] { "Mã R01 đã tồn tại trên hệ thống", "Dữ liệu đang bị khóa" }, param.Messages);
            Assert.Equal("Dữ liệu đang bị khóa", MessageUtil.GetMessage(Message.Enum.Common__DataLocked));
        }

        [Fact]
        public void SetBugCodeAddsTheCodeOfTheBug()
        {
            CommonParam param = new CommonParam();
            BugUtil.SetBugCode(param, Bug.Enum.BehaviorFactory);

            // The stored code is the enum member's name as text.
            Assert.Equal(new[] { "BehaviorFactory" }, param.BugCodes);
        }
    }
}
