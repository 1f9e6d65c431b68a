// Stand-in for System.Windows.Interactivity's Behavior and Behavior<T>: a Freezable, so that
// bindings on its dependency properties see the DataContext of the element it is attached to.
using System;
using System.Windows;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Something attached to an element through Interaction.Behaviors.
    /// </summary>
    public abstract class Behavior : Freezable
    {
        /// <summary>
        /// Attaches to the element.
        /// </summary>
        internal abstract void Attach(DependencyObject element);

        /// <summary>
        /// Freezable clones are made of the same behavior type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(this.GetType());
        }
    }

    /// <summary>
    /// A behavior for elements of type T.
    /// </summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        #region Private Members

        private T associatedObject;

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the element this behavior is attached to.
        /// </summary>
        protected T AssociatedObject
        {
            get { return this.associatedObject; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called once AssociatedObject is set.
        /// </summary>
        protected virtual void OnAttached()
        {
        }

        /// <summary>
        /// Called before the behavior leaves its element.
        /// </summary>
        protected virtual void OnDetaching()
        {
        }

        #endregion

        internal override void Attach(DependencyObject element)
        {
            this.associatedObject = (T)element;
            this.OnAttached();
        }
    }
}
