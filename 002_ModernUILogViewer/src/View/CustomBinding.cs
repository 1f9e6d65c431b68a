/*
 * Decorates a binding through BindingDecoratorBase. ProvideValue takes the value the base produces
 * and returns it as is, after calling TryGetTargetItems with the provider for the target object
 * and property. SettingsPath only stores a PropertyPath that XAML can set alongside the decorated
 * binding.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using ModernUILogViewer;
using ModernUILogViewer.Business;
using ModernUILogViewer.ViewModel;

namespace ModernUILogViewer.View
{
    class CustomBinding : BindingDecoratorBase
    {
        private PropertyPath settingsPath;

        public PropertyPath SettingsPath
        {
            get
            {
                return settingsPath;
            }

            set
            {
                settingsPath = value;
            }
        }

        public CustomBinding() { }

        public override object ProvideValue(IServiceProvider provider)
        {
            object result = base.ProvideValue(provider);

            DependencyObject targetObject;
            DependencyProperty targetProperty;

            bool gotTargets = TryGetTargetItems(provider, out targetObject,
                                               out targetProperty);

            if (gotTargets)
            {
            }
            return result;
        }
    }
}
