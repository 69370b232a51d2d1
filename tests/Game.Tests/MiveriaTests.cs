/*
 * Tests BaseResponse.Parse on valid JSON and on truncated JSON. A parse failure sets the error
 * status and codes and also raises PBManager.OnServerError with the original request and its tag.
 */
using System.Collections.Generic;
using Miveria;
using Xunit;

public class MiveriaTests : GameTest
{
    [Fact]
    public void ResponseParseKeepsGoodJsonAndReportsBadJsonAsServerError()
    {
        BaseRequest request = new BaseRequest("timer/current_time", "tag1");

        BaseResponse good = new BaseResponse(request);
        good.Parse("{\"status\":\"ok\",\"timestamp\":1500000000}");
        Assert.Equal(ResponseStatus.OK, good.status);
        // The JSON integer is expected back as a boxed long, so the comparison uses 1500000000L.
        Assert.Equal(1500000000L, ((Dictionary<string, object>)good.raw_data)["timestamp"]);

        PBException raised = null;
        string raisedTag = null;
        System.Action<PBException, string> listener = (e, tag) => { raised = e; raisedTag = tag; };
        // OnServerError is a static event, so the listener is removed in finally even if an assert
        // inside throws.
        Miveria.Events.PBManager.OnServerError += listener;
        try
        {
            BaseResponse bad = new BaseResponse(request);
            bad.Parse("{\"status\":");
            Assert.Equal(ResponseStatus.ERR, bad.status);
            Assert.Equal(-20, bad.err_code);
            Assert.Equal("E_SERVER_ERROR", bad.err_str);
        }
        finally
        {
            Miveria.Events.PBManager.OnServerError -= listener;
        }
        // These asserts sit after the try, so they rely on the event having fired during Parse
        // itself.
        Assert.NotNull(raised);
        Assert.Equal(-20, raised.HttpStatus);
        Assert.Equal("E_SERVER_ERROR", raised.ErrorCode);
        Assert.Same(request, raised.request);
        Assert.Equal("tag1", raisedTag);
    }
}
