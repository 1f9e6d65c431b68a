// Stand-in for System.Windows.Interactivity's Interaction: the attached Behaviors collection.
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Holds the behaviors attached to an element.
    /// </summary>
    public static class Interaction
    {
        /// <summary>
        /// Registered under another name than Behaviors, so that XAML adds to the collection that
        /// GetBehaviors creates. A freezable collection hands the element's DataContext on to its
        /// behaviors.
        /// </summary>
        private static readonly DependencyProperty BehaviorCollectionProperty =
            DependencyProperty.RegisterAttached("BehaviorCollection", typeof(FreezableCollection<Behavior>), typeof(Interaction));

        /// <summary>
        /// Gets the element's behaviors; each one added attaches to the element.
        /// </summary>
        public static FreezableCollection<Behavior> GetBehaviors(DependencyObject element)
        {
            var behaviors = (FreezableCollection<Behavior>)element.GetValue(BehaviorCollectionProperty);
            if (behaviors == null)
            {
                behaviors = new FreezableCollection<Behavior>();
                ((INotifyCollectionChanged)behaviors).CollectionChanged += (sender, e) =>
                {
                    if (e.NewItems != null)
                        foreach (Behavior behavior in e.NewItems)
                            behavior.Attach(element);
                };
                element.SetValue(BehaviorCollectionProperty, behaviors);
            }
            return behaviors;
        }
    }
}
