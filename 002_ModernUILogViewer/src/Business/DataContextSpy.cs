/*
 * Exposes the inherited data context to places outside the visual tree, using a Freezable that
 * binds its own DataContext and, through coercion, can replace a collection with its current item.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace ModernUILogViewer.Business
{
    public class DataContextSpy : Freezable
    {
        public static readonly DependencyProperty DataContextProperty =
            FrameworkElement.DataContextProperty.AddOwner(typeof(DataContextSpy), new PropertyMetadata(null, null, new CoerceValueCallback(OnCoerceDataContext)));

        public DataContextSpy()
        {
            // A Binding with no path or source follows the DataContext this Freezable inherits, so
            // the property tracks the host's data context.
            BindingOperations.SetBinding(this, DataContextProperty, new Binding());
            IsSynchronizedWithCurrentItem = true;
        }

        private bool _isSynchronizedWithCurrentItem;
        public bool IsSynchronizedWithCurrentItem
        {
            get { return _isSynchronizedWithCurrentItem; }
            set { _isSynchronizedWithCurrentItem = value; }
        }
        
        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }

        private static object OnCoerceDataContext(DependencyObject depObj, object value)
        {
            DataContextSpy source = depObj as DataContextSpy;
            if (source == null)
                return value;

            // When synchronized, a value that has a default collection view yields that view's
            // current item; anything without a view passes through unchanged.
            if (source.IsSynchronizedWithCurrentItem)
            {
                ICollectionView view = CollectionViewSource.GetDefaultView(value);
                if (view != null)
                    return view.CurrentItem;
            }

            return value;
        }

        protected override Freezable CreateInstanceCore()
        {
            return new DataContextSpy();
        }
    }
}
