namespace SeltaRa
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// SetProperty Thread Safe for controls
    /// </summary>
    public static class ControlThreadSafe
    {
        private delegate void SetPropertyThreadSafeDelegate<TResult>(Control controlboolean, Expression<Func<TResult>> property, TResult value);

        public static void SetPropertyThreadSafe<TResult>(this Control @this, Expression<Func<TResult>> property, TResult value)
        {
            // Only a member access lambda such as () => box.Text is accepted; any other body gives
            // a null cast and a NullReferenceException.
            var propertyInfo = ((property.Body as MemberExpression)).Member as PropertyInfo;

            // The property must be declared on a base class of the control's type, and the
            // control's own type must expose it with the same name and type.
            if ((propertyInfo == null || !@this.GetType().IsSubclassOf(propertyInfo.ReflectedType) || @this.GetType().GetProperty(propertyInfo.Name, propertyInfo.PropertyType) == null))
            {
                throw new ArgumentException("The lambda expression 'property' must reference a valid property on this Control.");
            }

            if (@this.InvokeRequired)
            {
                // Marshals the same call to the UI thread, where InvokeRequired is false and the
                // setter runs.
                @this.Invoke(new SetPropertyThreadSafeDelegate<TResult>(SetPropertyThreadSafe), new object[] { @this, property, value });
            }
            else
            {
                @this.GetType().InvokeMember(propertyInfo.Name, BindingFlags.SetProperty, null, @this, new object[] { value });
            }
        }
    }
}
