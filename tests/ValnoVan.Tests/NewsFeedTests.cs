/*
 * Pins down how NewsFeed behaves when initialization fails. Every engine call shown returns false
 * and leaves ProductNotLicensed in LastError, while a rejected key gives InvalidLicense instead. A
 * failure surfaces in one of three ways depending on settings: a false return plus LastError, an
 * OnError event carrying the code, or a NewsFeedException when ThrowError is set. Some work runs
 * before the engine, so out-parameters and properties are reset to empty even when the call is
 * refused.
 */
using System;
using ValnoVan;
using Xunit;

namespace ValnoVan.Tests
{
    public class NewsFeedTests
    {
        [Fact]
        public void LicenceIsRefused()
        {
            using var feed = new NewsFeed();
            Assert.False(feed.IsInitialized);
            Assert.False(feed.Initialize());
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, feed.LastError);
            // Passing a key changes the failure code to InvalidLicense, so a bad key and no
            // licence stay distinguishable.
            Assert.False(feed.Initialize("KEY"));
            Assert.Equal(NewsFeed.ErrorCode.InvalidLicense, feed.LastError);
        }

        [Fact]
        public void OpeningThrowsTheRefusalWhenAsked()
        {
            using var feed = new NewsFeed { ThrowError = true, URL = "http://localhost/old.xml" };
            var e = Assert.Throws<NewsFeedException>(() => feed.Open("http://localhost/feed.xml"));
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, e.ErrorCode);
            Assert.Equal(12002, e.Number);
            Assert.Equal(unchecked((int)0x80042EE2), e.HResult);
            Assert.Equal("The product is not licensed", e.Message);
            // The failed Open clears URL to empty; it keeps neither the earlier value nor the one
            // passed in.
            Assert.Equal("", feed.URL);
        }

        [Fact]
        public void ParsingRaisesOnError()
        {
            using var feed = new NewsFeed();
            NewsFeed.ErrorCode raised = NewsFeed.ErrorCode.None;
            feed.OnError += (s, e) => raised = e.Error;
            // ThrowError is off here, so the refused Parse reports through the OnError handler and
            // LastErrorString instead of throwing.
            Assert.False(feed.Parse("<rss version='2.0'><channel></channel></rss>"));
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, raised);
            Assert.Equal("The product is not licensed", feed.LastErrorString);
        }

        [Fact]
        public void TraceIsStoredUntilInitialized()
        {
            using var feed = new NewsFeed { TraceFile = "feed.log", Trace = true };
            Assert.False(feed.Initialize());
            // Trace still reads true after the failed Initialize, so the setting is held on the
            // object rather than lost.
            Assert.True(feed.Trace);
        }

        [Fact]
        public void WithoutAChannelTheChannelIsEmpty()
        {
            using var feed = new NewsFeed();
            Assert.False(feed.Open("http://localhost/feed.xml", 5));
            // After the refused Open, Title reads empty and ItemCount zero; Close still succeeds,
            // but Refresh reports the refusal again.
            Assert.Equal("", feed.Title);
            Assert.Equal(0, feed.ItemCount);
            Assert.True(feed.Close());
            Assert.False(feed.Refresh());
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, feed.LastError);
        }

        [Fact]
        public void SelectingItemsIsRefused()
        {
            using var feed = new NewsFeed();
            Assert.False(feed.GetItem(0));
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, feed.LastError);
            // Resetting the writable LastError proves that FindItem sets the code itself rather
            // than leaving the earlier one in place.
            feed.LastError = NewsFeed.ErrorCode.None;
            Assert.False(feed.FindItem("guid"));
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, feed.LastError);
        }

        [Fact]
        public void ReadingAPropertyClearsTheValue()
        {
            using var feed = new NewsFeed();
            string value = "old";
            Assert.False(feed.GetProperty(0, "enclosure", "url", ref value));
            // The ref argument is set to empty even though the call fails, so a stale value can't
            // be mistaken for a result.
            Assert.Equal("", value);
        }

        [Fact]
        public void StoringIsRefused()
        {
            using var feed = new NewsFeed();
            Assert.False(feed.Store("feed.xml"));
            Assert.Equal(NewsFeed.ErrorCode.ProductNotLicensed, feed.LastError);
        }
    }
}
