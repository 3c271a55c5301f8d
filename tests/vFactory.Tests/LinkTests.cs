using Renrorio;
using Xunit;

namespace vFactory.Tests
{
    public class LinkTests
    {
        [Fact]
        public void ConnectReadsTheControllersTagsIntoThePage()
        {
            using (Page page = new Page())
            {
                dictionaryConnections conns = page.form1.grid1.myConns;
                Assert.Equal(8, conns.dict.Count);
                Assert.Equal(dataTypes._bit, conns.GetConn("Running").dataType);
                Assert.Equal(dataSources.output, conns.GetConn("Running").dataSource);
                Assert.Equal(dataTypes._float, conns.GetConn("Setpoint").dataType);
                Assert.True(conns.GetConn("Setpoint").bRemoteWritable);
                Assert.False(conns.GetConn("Level").bRemoteWritable);
                Assert.Equal(4, conns.GetConn("Speed").index);
            }
        }
    }
}
