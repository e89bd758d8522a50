/*
 * Checks two halves of each secret level: toXML must encode a value, and a fresh packet's OnResult
 * must decode it back. The value is an auth id holding a space, ampersand, angle bracket, quote
 * and accented letter. The assembly attribute below turns off parallel runs for every test class,
 * because they all share JalvalioConfig.
 */
using Jalvalio.Base;
using Jalvalio.Packet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalvalio.Tests
{
	public class SecretTest
	{
		[Theory]
		[InlineData(BasePacket.SECRET_NONE, null)]
		[InlineData(BasePacket.SECRET_BASE64, null)]
		[InlineData(BasePacket.SECRET_AES128, null)]
		[InlineData(BasePacket.SECRET_AES128, "game-key")]
		public void LevelEncodesAndDecodesAValue(int level, string key)
		{
			JalvalioConfig.setSecret(key == null ? null : "game01", key);
			try
			{
				LoginPacket sent = new LoginPacket();
				sent.setmSecret(level);
				sent.setAuthId("a b&<\"é");
				LoginPacket received = new LoginPacket();
				received.setmCallbackResult(packet => { });
				received.OnResult(sent.toXML());
				Assert.Equal("a b&<\"é", received.getAuthID());
				Assert.Equal(level, received.getmSecret());
			}
			finally
			{
				JalvalioConfig.setSecret(null, null);
			}
		}
	}
}
