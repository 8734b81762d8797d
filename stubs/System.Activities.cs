// Stand-in for System.Activities, the .NET Framework workflow runtime, and for its Visual Basic
// expression activities. It runs an activity tree synchronously on the calling thread and holds
// only the members that this project calls. Nothing compiles Visual Basic: each expression text is
// looked up in the compiled expression root registered for the activity whose implementation
// holds it.
namespace System.Activities
{
    /// <summary>
    /// The library's enumeration also has ReadOnly and Mapped; this stub has only None.
    /// </summary>
    public enum VariableModifiers { None }

    public abstract class LocationReference
    {
        public string Name { get; set; }
        public abstract global::System.Type Type { get; }
    }

    public abstract class Variable : LocationReference
    {
        public VariableModifiers Modifiers { get; set; }
        internal abstract Location CreateLocation();
    }

    public sealed class Variable<T> : Variable
    {
        public override global::System.Type Type => typeof(T);
        internal override Location CreateLocation() => new Location<T>();
    }

    public abstract class Location
    {
        public object Value { get => this.ValueCore; set => this.ValueCore = value; }
        internal abstract object ValueCore { get; set; }
    }

    public sealed class Location<T> : Location
    {
        public new T Value { get; set; }
        internal override object ValueCore { get => this.Value; set => this.Value = (T)value; }
    }

    /// <summary>
    /// The variables in scope, in the order they were declared, and the compiled expression root
    /// that evaluates the expression texts of the implementation being run.
    /// </summary>
    internal sealed class ActivityContext
    {
        private readonly global::System.Activities.Expressions.ICompiledExpressionRoot root;
        private readonly global::System.Collections.Generic.List<LocationReference> references = new global::System.Collections.Generic.List<LocationReference>();
        private readonly global::System.Collections.Generic.List<Location> locations = new global::System.Collections.Generic.List<Location>();

        internal ActivityContext(global::System.Activities.Expressions.ICompiledExpressionRoot root)
        {
            this.root = root;
        }

        internal ActivityContext(ActivityContext parent, global::System.Collections.Generic.IEnumerable<Variable> variables) : this(parent.root)
        {
            this.references.AddRange(parent.references);
            this.locations.AddRange(parent.locations);
            foreach (Variable variable in variables)
            {
                this.references.Add(variable);
                this.locations.Add(variable.CreateLocation());
            }
        }

        internal object Evaluate(string expressionText, bool isReference)
        {
            // With no compiled expression root registered, this stub throws, whereas the library
            // compiles the Visual Basic text itself.
            if (this.root == null || !this.root.CanExecuteExpression(expressionText, isReference, this.references, out int expressionId))
            {
                throw new global::System.NotSupportedException("No compiled expression for the expression text '" + expressionText + "'.");
            }
            return this.root.InvokeExpression(expressionId, this.locations);
        }
    }

    public abstract class Activity
    {
        public string DisplayName { get; set; }
        protected global::System.Func<Activity> Implementation { get; set; }
        internal global::System.Collections.Generic.IList<string> ImplementationNamespaces { get; set; }
        internal global::System.Collections.Generic.IList<global::System.Activities.Expressions.AssemblyReference> ImplementationReferences { get; set; }
        internal global::System.Activities.Expressions.ICompiledExpressionRoot CompiledExpressionRoot { get; set; }

        // Builds the body and runs it in a scope of its own, where only this activity's compiled
        // expression root evaluates expression texts.
        internal virtual void Execute(ActivityContext context)
        {
            if (this.Implementation != null)
            {
                this.Implementation().Execute(new ActivityContext(this.CompiledExpressionRoot));
            }
        }
    }

    public abstract class Activity<TResult> : Activity
    {
        public OutArgument<TResult> Result { get; set; }
        internal abstract TResult Evaluate(ActivityContext context);
    }

    public abstract class Argument
    {
        public int EvaluationOrder { get; set; }
    }

    public abstract class InArgument : Argument
    {
        internal abstract object GetValue(ActivityContext context);
    }

    public sealed class InArgument<T> : InArgument
    {
        public InArgument()
        {
        }

        public InArgument(Activity<T> expression)
        {
            this.Expression = expression;
        }

        public Activity<T> Expression { get; set; }
        internal T Get(ActivityContext context) => this.Expression == null ? default(T) : this.Expression.Evaluate(context);
        internal override object GetValue(ActivityContext context) => this.Get(context);
    }

    public abstract class OutArgument : Argument
    {
        internal abstract void SetValue(ActivityContext context, object value);
    }

    public sealed class OutArgument<T> : OutArgument
    {
        public Activity<Location<T>> Expression { get; set; }

        internal void Set(ActivityContext context, T value)
        {
            if (this.Expression != null)
            {
                this.Expression.Evaluate(context).Value = value;
            }
        }

        internal override void SetValue(ActivityContext context, object value) => this.Set(context, (T)value);
    }

    public static class WorkflowInvoker
    {
        /// <summary>
        /// Runs the workflow to its end on the calling thread.
        /// </summary>
        public static void Invoke(Activity workflow)
        {
            workflow.Execute(new ActivityContext(null));
        }
    }
}

namespace System.Activities.Statements
{
    public class Sequence : global::System.Activities.Activity
    {
        public global::System.Collections.ObjectModel.Collection<global::System.Activities.Variable> Variables { get; } = new global::System.Collections.ObjectModel.Collection<global::System.Activities.Variable>();
        public global::System.Collections.ObjectModel.Collection<global::System.Activities.Activity> Activities { get; } = new global::System.Collections.ObjectModel.Collection<global::System.Activities.Activity>();

        internal override void Execute(global::System.Activities.ActivityContext context)
        {
            global::System.Activities.ActivityContext scope = new global::System.Activities.ActivityContext(context, this.Variables);
            foreach (global::System.Activities.Activity activity in this.Activities)
            {
                activity.Execute(scope);
            }
        }
    }

    public class Assign : global::System.Activities.Activity
    {
        public global::System.Activities.OutArgument To { get; set; }
        public global::System.Activities.InArgument Value { get; set; }

        internal override void Execute(global::System.Activities.ActivityContext context)
        {
            this.To.SetValue(context, this.Value.GetValue(context));
        }
    }
}

namespace System.Activities.Expressions
{
    public interface ICompiledExpressionRoot
    {
        bool CanExecuteExpression(string expressionText, bool isReference, global::System.Collections.Generic.IList<global::System.Activities.LocationReference> locations, out int expressionId);
        object InvokeExpression(int expressionId, global::System.Collections.Generic.IList<global::System.Activities.Location> locations);
    }

    public class AssemblyReference
    {
        public global::System.Reflection.AssemblyName AssemblyName { get; set; }
    }

    public sealed class Literal<T> : global::System.Activities.Activity<T>
    {
        public T Value { get; set; }
        internal override T Evaluate(global::System.Activities.ActivityContext context) => this.Value;
    }

    public static class TextExpression
    {
        public static void SetNamespacesForImplementation(global::System.Activities.Activity target, global::System.Collections.Generic.IList<string> namespaces)
        {
            // The namespaces are only stored here and nothing in this stub reads them; the library
            // uses them to resolve names in the implementation's expression texts.
            target.ImplementationNamespaces = namespaces;
        }

        public static void SetReferencesForImplementation(global::System.Activities.Activity target, global::System.Collections.Generic.IList<AssemblyReference> references)
        {
            // These references are also just stored; the library uses them as assemblies for the
            // implementation's expressions.
            target.ImplementationReferences = references;
        }
    }

    public static class CompiledExpressionInvoker
    {
        public static void SetCompiledExpressionRootForImplementation(global::System.Activities.Activity target, ICompiledExpressionRoot compiledExpressionRoot)
        {
            target.CompiledExpressionRoot = compiledExpressionRoot;
        }
    }
}

namespace Microsoft.VisualBasic.Activities
{
    public sealed class VisualBasicValue<T> : global::System.Activities.Activity<T>
    {
        public VisualBasicValue(string expressionText)
        {
            this.ExpressionText = expressionText;
        }

        public string ExpressionText { get; set; }
        internal override T Evaluate(global::System.Activities.ActivityContext context) => (T)context.Evaluate(this.ExpressionText, false);
    }

    public sealed class VisualBasicReference<T> : global::System.Activities.Activity<global::System.Activities.Location<T>>
    {
        public string ExpressionText { get; set; }
        internal override global::System.Activities.Location<T> Evaluate(global::System.Activities.ActivityContext context) => (global::System.Activities.Location<T>)context.Evaluate(this.ExpressionText, true);
    }
}
