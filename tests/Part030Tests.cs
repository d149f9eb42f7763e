/*
 * Checks that the Zendesk class answers bad or incomplete input with its own failure replies
 * before it needs the database or Zendesk. Each test drives either the string request methods or
 * the typed ticket and user jobs, and compares the result with a fixed code and message.
 */
using ZendeskApp.Business;
using ZendeskApp.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 030: the Zendesk jobs (tickets, users, callback requests) up to the point where they
    // need the database (credentials) or Zendesk itself.
    public class Part030Tests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so no Zendesk object is shared between
        /// tests.
        /// </summary>
        private readonly Zendesk zendesk = new Zendesk();

        /// <summary>
        /// The phone without a leading plus gets its own message, while the plus-prefixed phone
        /// with S01=talk gets only the generic failure.
        /// </summary>
        [Theory]
        [InlineData("S00=7875551234&S01=1001", "R00=03&R01=Invalid Phone Number&")]
        [InlineData("S00=+17875551234&S01=talk", "R00=03&R01=Something went wrong&")]
        public void TicketChecksTheCallbackRequestBeforeCallingZendesk(string request, string expected)
        {
            Assert.Equal(expected, zendesk.ProcessRequest(request));
        }

        [Fact]
        public void TicketWithoutZendeskCredentialsIsDeclined()
        {
            // The credentials come from the AppSettings table; without the database they fail.
            Assert.Equal("R00=03&R01=Something went wrong&", zendesk.ProcessRequest("S00=+17875551234&S01=1001&S02=quadelio"));
        }

        [Fact]
        public void CreateZendeskTicketStringRequestNeedsEveryField()
        {
            // S01 is present but empty, and that is enough for the generic failure.
            Assert.Equal("R00=03&R01=Something went wrong&", zendesk.ProcessCreateRequest("S00=Printer&S01=&S02=Ana&S03=ana@example.com"));
        }

        [Fact]
        public void TicketJobsWithoutAppNameAnswerTheirOwnFailure()
        {
            // With AppName unset, each job returns its own message, and the tuple lets one
            // assertion check Status, StatusCode and ErrorMessage together.
            var created = zendesk.CreateZendeskTicket(new RequestTicket { Subject = "s", Message = "m" });
            Assert.Equal(("Failed", "03", "Ticket Not Generated."), (created.Status, created.StatusCode, created.ErrorMessage));

            var updated = zendesk.UpdateZendeskTicket(new RequestTicket { TicketID = "12", Message = "m" });
            Assert.Equal(("Failed", "03", "Ticket Not Updated."), (updated.Status, updated.StatusCode, updated.ErrorMessage));

            var fetched = zendesk.GetZendeskTicket(new RequestTicket { TicketID = "12" });
            Assert.Equal(("Failed", "03", "Tickets Not Found."), (fetched.Status, fetched.StatusCode, fetched.ErrorMessage));
        }

        [Fact]
        public void ZendeskCreateUserWithoutAppNameIsNotCreated()
        {
            var response = zendesk.ZendeskCreateUser(new CreateZendeskUserRequest { user = new Users { name = "Ana", email = "ana@example.com" } });
            Assert.Equal(("Failed", "03", "User Not Created"), (response.Status, response.StatusCode, response.ErrorMessage));
            // A failed create returns no user object.
            Assert.Null(response.user);
        }

        [Fact]
        public void GetZendeskTicketStopsWhenTheAppCredentialsCannotBeRead()
        {
            // StatusCode is not asserted here, only Status and the message.
            var response = zendesk.GetZendeskTicket(new RequestTicket { TicketID = "12", AppName = "quadelio" });
            Assert.Equal(("Failed", "Invalid AppName"), (response.Status, response.ErrorMessage));
        }
    }
}
