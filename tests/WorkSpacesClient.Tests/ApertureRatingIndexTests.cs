/*
 * Checks that answers become column positions counted from one, and that an unanswered row gets an
 * empty string without shifting later answers.
 */
using WorkSpacesClient.Common.Services.Aperture.Models;
using Xunit;

namespace WorkSpacesClient.Tests
{
    public class ApertureRatingIndexTests
    {
        [Fact]
        public void UnansweredRowKeepsTheLaterAnswersOnTheirRows()
        {
            var columns = new[] { "SATISFIED", "NEUTRAL", "UNSATISFIED" };

            var values = ApertureRatingIndex.ToColumnIndexValues(new[] { "NEUTRAL", null, "UNSATISFIED" }, columns);

            // NEUTRAL is the second column, so "2"; UNSATISFIED is the third, so "3".
            Assert.Equal(new[] { "2", "", "3" }, values);
        }
    }
}
