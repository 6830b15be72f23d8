/*
 * Checks the comment and KPI extension methods on in-memory queryables: the text form of a
 * comment, the status lookup, the join of approval history to employees and the filter of variants
 * by position.
 */
using System;
using System.Linq;
using Dashboard.DB.Models;
using Dashboard.DB.Models.KPI;
using DashboardModels.Models;
using DashboardModels.Models.Extensions;
using Xunit;

namespace DashboardModels.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void CommentLineShowsDateTwentyFourHourTimeAuthorAndText()
        {
            var comment = new CommentData { hst_datetime = new DateTime(2024, 1, 31, 14, 5, 9), fullname = "Ann (Head)", comment = "Agreed" };

            // Month and day are zero-padded and 14 stays 14, so the hour is on a 24-hour clock.
            Assert.Equal("2024.01.31 14:05:09 Ann (Head): Agreed", comment.ToString());
        }

        [Fact]
        public void ApprovalStatusesMapIdStringsToNames()
        {
            var statuses = new[] { new KpiApprovalStatus { id = 1, name = "Draft" }, new KpiApprovalStatus { id = 2, name = "Approved" } };

            var dictionary = KpiApprovalStatusExt.ToDictionary(statuses.AsQueryable());

            Assert.Equal(2, dictionary.Count);
            // Keys are the ids turned into strings, so lookup is by "1", not by the number.
            Assert.Equal("Draft", dictionary["1"]);
            Assert.Equal("Approved", dictionary["2"]);
        }

        [Fact]
        public void HistoryRowsGetTheirAuthorAndOrphansAreDropped()
        {
            var employees = new[] { new Employee { id = 7, name = "Ann", position_name = "Head" } }.AsQueryable();
            // Employee 99 does not exist, so the second row has no author and must vanish from the
            // result rather than appear with an empty name.
            var history = new[]
            {
                new KpiApproveHistory { requestEmployee_id = 7, comment = "Agreed", hst_datetime = new DateTime(2024, 2, 1, 9, 0, 0) },
                new KpiApproveHistory { requestEmployee_id = 99, comment = "Nobody", hst_datetime = new DateTime(2024, 2, 2) }
            }.AsQueryable();

            // ToList runs the deferred query; Assert.Single fails unless exactly one comment comes
            // back.
            var comment = Assert.Single(history.ToCommentsData(employees).ToList());

            Assert.Equal("Ann (Head)", comment.fullname);
            Assert.Equal("Agreed", comment.comment);
            Assert.Equal(new DateTime(2024, 2, 1, 9, 0, 0), comment.hst_datetime);
        }

        [Fact]
        public void VariantsAreThoseOfThePositionWithAllFields()
        {
            var variants = new[]
            {
                new KpiVariant { id = 1, position_id = 3, name = "Base", description = "Plan only" },
                new KpiVariant { id = 2, position_id = 4, name = "Other", description = "Elsewhere" }
            }.AsQueryable();

            var variant = Assert.Single(variants.GetVariants(3).ToList());

            // Comparing a tuple checks that all four fields come through the filter, not just the
            // id.
            Assert.Equal((1, 3, "Base", "Plan only"), (variant.id, variant.position_id, variant.name, variant.description));
        }
    }
}
