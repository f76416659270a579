using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Data;
using Xunit;

namespace Supremacy.Tests.Shared
{
    public class CollectionAndValidationTests
    {
        [Fact]
        public void BatchedChangesRaiseOneResetWhenTheOutermostBatchEnds()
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

            collection.Add(3);
            Assert.Equal(NotifyCollectionChangedAction.Add, actions[1]);
            Assert.Throws<InvalidOperationException>(() => collection.EndUpdate());
        }

        [Fact]
        public void DoubleChecksTakeIntegerPropertiesAndRejectOtherTypes()
        {
            // Integer properties (NavigationBarPanel's pane counts) register the double check.
            Assert.True(ValidationHelper.ValidateDoubleIsPositive(0));
            Assert.False(ValidationHelper.ValidateDoubleIsPositive(-1d));
            Assert.False(ValidationHelper.ValidateDoubleIsPositive(double.NaN));
            Assert.True(ValidationHelper.ValidateDoubleIsPositiveOrNaN(double.NaN));
            Assert.False(ValidationHelper.ValidateDoubleIsPercentage(1.5));
            Assert.True(ValidationHelper.ValidateDoubleIsBetweenInclusive(360d, 0d, 360d));
            Assert.False(ValidationHelper.ValidateDoubleIsNumber("1"));
            Assert.False(ValidationHelper.ValidateInt32IsGreaterThanOrEqual(3d, 1));
            Assert.True(ValidationHelper.ValidateInt32IsBetweenInclusive(-1, -1, int.MaxValue));
        }
    }
}
