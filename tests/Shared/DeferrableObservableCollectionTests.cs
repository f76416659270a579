using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using QuaneniaSoftware.Windows;
using Xunit;

namespace Supremacy.Tests.Shared
{
    public class DeferrableObservableCollectionTests
    {
        [Fact]
        public void BatchedChangesRaiseOneResetAndAddRangeOutsideABatchRaisesOneAddAnItem()
        {
            var collection = new DeferrableObservableCollection<int>();
            var actions = new List<NotifyCollectionChangedAction>();
            collection.CollectionChanged += (sender, e) => actions.Add(e.Action);

            collection.BeginUpdate();
            collection.AddRange(new[] { 1, 2 });
            collection.RemoveAt(0);
            Assert.Empty(actions);
            collection.EndUpdate();

            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, actions);
            Assert.Equal(new[] { 2 }, collection);

            collection.AddRange(new[] { 3, 4 });
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add }, actions);
            Assert.Throws<InvalidOperationException>(() => collection.EndUpdate());
        }
    }
}
