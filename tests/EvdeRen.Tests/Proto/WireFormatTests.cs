/*
 * Round-trip tests for the Proto message classes: messages are built with builders, written to a
 * MemoryStream, parsed back and compared by equality. One test also checks that a LoginResult's
 * result reaches CallCompletedEventArgs and that a bad input throws. Another checks that unknown
 * fields of every wire type are skipped while known fields around them are still read.
 */
using System.IO;
using System.Linq;
using Proto;
using Xunit;

namespace EvdeRen.Tests.Proto
{
    public class WireFormatTests
    {
        [Fact]
        public void SyncRequestWithCategoriesTagsAndTransactionsGoesThroughBytesUnchanged()
        {
            // Non-ASCII names, a negative order and large timestamps give values that take more
            // than a single byte on the wire.
            var category = CategoryProto.CreateBuilder()
                .SetUId("c1").SetName("Продукты").SetCategoryType(3).SetCurrencyId("RUB").SetDeleted(false)
                .SetOrder(-2).SetTimestamp(636000000000000000L).SetDeletedWithTransactions(false)
                .SetCreatedTimestamp(635000000000000000L).SetLimitAmount(1500.25).Build();
            var tag = TagProto.CreateBuilder()
                .SetUId("t1").SetName("кафе").SetOwnerUId("c1").SetOrder(0).SetIsFavourite(true).SetTimeStamp(1L).Build();
            var transaction = TransactionProto.CreateBuilder()
                .SetUId("x1").SetDate(636100000000000000L).SetSourceAmount(-12.5).SetDestinationAmount(12.5)
                .SetDefaultAmount(12.5).SetSourceUId("a1").SetDestinationUId("c1").SetTransactionType(1)
                .SetRecuringType(0).SetDeleted(false).SetTimestamp(2L).SetCreatedTimestamp(2L).SetVirtual(false)
                .SetTagLine("t1").AddDebtPaymentTransactionIds("d1").AddDebtPaymentTransactionIds("d2").Build();
            var request = SyncRequest.CreateBuilder()
                .SetSessionKey("s").SetVersion(12).SetLastSyncTimestamp(0L)
                .AddCategories(category).AddTags(tag).AddTransactions(transaction).SetAppVersion("1.0").Build();

            var bytes = new MemoryStream();
            request.WriteTo(bytes);
            // Parsed from the byte array, while the second test parses from the stream itself.
            var parsed = SyncRequest.ParseFrom(bytes.ToArray());

            // The size the message predicts must equal what it actually wrote.
            Assert.Equal(request.SerializedSize, (int) bytes.Length);
            Assert.Equal(request, parsed);
            // The repeated ids keep the order they were added in.
            Assert.Equal(new[] { "d1", "d2" }, parsed.GetTransactions(0).DebtPaymentTransactionIdsList.ToArray());
        }

        [Fact]
        public void LoginResultKeepsItsResultThroughBytesAndSurfacesItInTheCallArgs()
        {
            var result = LoginResult.CreateBuilder().SetResult(Result.WrongCredential).SetSessionKey("k").Build();
            var bytes = new MemoryStream();
            result.WriteTo(bytes);
            // Rewinds so that parsing the stream starts at the first byte written.
            bytes.Position = 0;

            var parsed = LoginResult.ParseFrom(bytes);

            Assert.Equal(result, parsed);
            // Only the parsed message matters here, and the args expose its Result.
            Assert.Equal(Result.WrongCredential, new CallCompletedEventArgs(parsed, null, false, null).Result);
            // A short hand-built input is expected to be rejected with InvalidDataException rather
            // than parsed.
            Assert.Throws<InvalidDataException>(() => LoginResult.ParseFrom(new byte[] { 18, 1, (byte) 'k' }));
        }

        [Fact]
        public void FieldsTheReaderDoesNotKnowAreSkippedWhateverTheirWireType()
        {
            var tag = TagProto.CreateBuilder()
                .SetUId("t").SetName("n").SetOwnerUId("o").SetOrder(5).SetIsFavourite(false).SetTimeStamp(9L).Build();
            var bytes = new MemoryStream();
            tag.WriteTo(bytes);
            // Appended after the complete message, so the reader meets the unknown fields after
            // the known ones. The last entry sets a known field once more to show that reading
            // goes on after them.
            bytes.Write(new byte[]
            {
                160, 1, 255, 255, 255, 255, 255, 255, 255, 255, 255, 1,   // field 20, varint -1
                169, 1, 1, 2, 3, 4, 5, 6, 7, 8,                         // field 21, fixed64
                178, 1, 3, 56, 1, 10,                                     // field 22, length-delimited bytes that look like tags
                189, 1, 1, 2, 3, 4,                                       // field 23, fixed32
                195, 1, 8, 1, 196, 1,                                     // field 24, a group holding a varint
                56, 1,                                                    // field 7, Deleted = true, after them
            });

            var parsed = TagProto.ParseFrom(bytes.ToArray());

            // The result must equal the original with only Deleted set, so skipping the unknown
            // fields left every known field intact.
            Assert.Equal(TagProto.CreateBuilder(tag).SetDeleted(true).Build(), parsed);
        }
    }
}
