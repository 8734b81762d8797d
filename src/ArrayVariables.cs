/*
 * Asks the user for a first name, last name and age through three input dialogs, collects the
 * three strings into an array variable, and writes them, space-separated, to a text file. The
 * constructor registers the expression imports, assembly references and compiled expression root,
 * then points Implementation at GetImplementation. GetImplementation assembles a Sequence whose
 * variables and child activities are linked by the variable names used in the Visual Basic
 * expression texts. Every node it builds passes through Init, which records the node with an id
 * string in IdRefDictionary, so that dictionary must exist before the tree is built.
 */
namespace ArrayVariables
{
    
    
    /// <summary>
    /// These two attributes are metadata for designer tooling and do not change how the workflow
    /// runs.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.CategoryAttribute("ArrayVariables")]
    public class ArrayVariables : System.Activities.Activity
    {
        /// <summary>
        /// The constructor only configures the activity. The child tree is built later, when the
        /// workflow runtime invokes the Implementation delegate.
        /// </summary>
        public ArrayVariables()
        {
            // These namespaces act as imports for the text expressions, so short type names in the
            // Visual Basic expression texts can resolve. An expression that relies on an import
            // removed from this list will no longer resolve.
            System.Activities.Expressions.TextExpression.SetNamespacesForImplementation(this, new System.Collections.Generic.List<string>() {
                    "System.Activities",
                    "System.Activities.Statements",
                    "System.Activities.Expressions",
                    "System.Activities.Validation",
                    "System.Activities.XamlIntegration",
                    "Microsoft.VisualBasic",
                    "Microsoft.VisualBasic.Activities",
                    "System",
                    "System.Collections",
                    "System.Collections.Generic",
                    "System.Data",
                    "System.Diagnostics",
                    "System.Drawing",
                    "System.IO",
                    "System.Linq",
                    "System.Net.Mail",
                    "System.Xml",
                    "System.Xml.Linq",
                    "UiPath.Core",
                    "System.Windows.Markup",
                    "Microsoft.VisualStudio.Services.Common",
                    "UiPath.Excel.Activities",
                    "UiPath.Core.Activities"});
            // These assemblies are where the types used in expression text are looked up, working
            // alongside the namespace imports above.
            System.Activities.Expressions.TextExpression.SetReferencesForImplementation(this, new System.Collections.Generic.List<System.Activities.Expressions.AssemblyReference>() {
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Activities")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("Microsoft.VisualBasic")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("mscorlib")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Data")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Drawing")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Core")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Xml")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Xml.Linq")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("PresentationFramework")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("WindowsBase")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("PresentationCore")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.Xaml")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.ServiceModel")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("System.ComponentModel.Composition")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("Microsoft.VisualStudio.Services.Common")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("UiPath.Excel.Activities")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("UiPath.System.Activities")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("UiPath.UiAutomation.Activities")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("UiPath.Excel")},
                    new System.Activities.Expressions.AssemblyReference() {
                        AssemblyName = new System.Reflection.AssemblyName("UiPath.Mail")}});
            // Assigning the method group makes Implementation a Func<Activity> without calling it.
            // GetImplementation therefore runs only when the runtime asks for the body, after the
            // constructor has finished and IdRefDictionary is set.
            this.Implementation = GetImplementation;
            // Registers an ArrayVariables_Expressions instance, built with this activity, as the
            // compiled expression root, so the VisualBasicValue and VisualBasicReference nodes
            // below can be evaluated through that object.
            System.Activities.Expressions.CompiledExpressionInvoker.SetCompiledExpressionRootForImplementation(this, new global::ArrayVariables.Expressions.ArrayVariables_Expressions(this));
            // Init adds to this dictionary, so it must exist before GetImplementation runs. That
            // holds because the delegate was only stored on the line above, not called.
            this.IdRefDictionary = new global::System.Collections.Generic.Dictionary<object, string>();
        }
        /// <summary>
        /// Builds a fresh tree on each call: four variables scoped to one Sequence, then three
        /// InputDialog steps, an Assign and a WriteTextFile, run in the order they are added. Each
        /// new node is registered through Init, so a second call adds further entries to
        /// IdRefDictionary, which is never cleared.
        /// </summary>
        private global::System.Activities.Activity GetImplementation()
        {
            // The Visual Basic expressions below refer to these variables by their Name values.
            // "FirstName", "LastName", "Age" and "NameAge" must therefore match the ExpressionText
            // and expression strings exactly. VariableModifiers.None leaves each variable
            // writable.
            global::System.Activities.Variable<string> firstName = new global::System.Activities.Variable<string> {
                Name = "FirstName", 
                Modifiers = global::System.Activities.VariableModifiers.None};
            global::System.Activities.Variable<string> lastName = new global::System.Activities.Variable<string> {
                Name = "LastName", 
                Modifiers = global::System.Activities.VariableModifiers.None};
            // Age is held as a string because the dialog's Result is an OutArgument<string> and
            // the value is only concatenated later. No parsing or range check is applied.
            global::System.Activities.Variable<string> age = new global::System.Activities.Variable<string> {
                Name = "Age", 
                Modifiers = global::System.Activities.VariableModifiers.None};
            // NameAge holds null until the Assign runs. Reading NameAge(0) before then would fail
            // on the null array.
            global::System.Activities.Variable<string[]> nameAge = new global::System.Activities.Variable<string[]> {
                Name = "NameAge", 
                Modifiers = global::System.Activities.VariableModifiers.None};
            // Declaring the variables on the Sequence scopes them to it, so every child activity
            // can read and write them by name.
            global::System.Activities.Statements.Sequence sequence = new global::System.Activities.Statements.Sequence {
                Variables = {
                        firstName,
                        lastName,
                        age,
                        nameAge}};
            // First dialog: the literal Label and Title texts are shown to the user. The entered
            // string is written into FirstName through the VisualBasicReference, which finds the
            // variable by its name.
            sequence.Activities.Add((global::System.Activities.Activity)Init(new global::UiPath.Core.Activities.InputDialog {
                Options = null, 
                DisplayName = "Input dialog", 
                Label = new global::System.Activities.InArgument<string> {
                    // An EvaluationOrder of -1 equals Argument.UnspecifiedEvaluationOrder, which
                    // leaves the runtime to choose the order in which this activity's arguments
                    // are evaluated. The same value appears on every argument below.
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "First Name", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Title = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "Write your first name", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Result = new global::System.Activities.OutArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::Microsoft.VisualBasic.Activities.VisualBasicReference<string> {
                        ExpressionText = "FirstName", 
                        Result = null, 
                        DisplayName = "VisualBasicReference<String>"}}, 
                IsPassword = false, 
                OptionsString = null}, "InputDialog_1"));
            // Same shape as the first dialog but targets LastName. The Sequence runs it only after
            // the first dialog completes.
            sequence.Activities.Add((global::System.Activities.Activity)Init(new global::UiPath.Core.Activities.InputDialog {
                Options = null, 
                DisplayName = "Input dialog", 
                Label = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "Last Name", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Title = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "Write your last name", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Result = new global::System.Activities.OutArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::Microsoft.VisualBasic.Activities.VisualBasicReference<string> {
                        ExpressionText = "LastName", 
                        Result = null, 
                        DisplayName = "VisualBasicReference<String>"}}, 
                IsPassword = false, 
                OptionsString = null}, "InputDialog_2"));
            // The third dialog stores the reply in Age exactly as typed, for example "30" or any
            // other text, since nothing validates it.
            sequence.Activities.Add((global::System.Activities.Activity)Init(new global::UiPath.Core.Activities.InputDialog {
                Options = null, 
                DisplayName = "Input dialog", 
                Label = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "Age", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Title = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "Write your age", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Result = new global::System.Activities.OutArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::Microsoft.VisualBasic.Activities.VisualBasicReference<string> {
                        ExpressionText = "Age", 
                        Result = null, 
                        DisplayName = "VisualBasicReference<String>"}}, 
                IsPassword = false, 
                OptionsString = null}, "InputDialog_3"));
            // The Visual Basic array literal builds a new three-element string array from the
            // current variable values. For example, FirstName "Ann", LastName "Lee" and Age "30"
            // give {"Ann", "Lee", "30"}. Because this step runs after all three dialogs, each
            // element holds the user's input. Element order matters, because the file text below
            // reads positions 0, 1 and 2.
            sequence.Activities.Add((global::System.Activities.Activity)Init(new global::System.Activities.Statements.Assign {
                To = new global::System.Activities.OutArgument<string[]> {
                    EvaluationOrder = -1, 
                    Expression = new global::Microsoft.VisualBasic.Activities.VisualBasicReference<string[]> {
                        ExpressionText = "NameAge", 
                        Result = null, 
                        DisplayName = "VisualBasicReference<String[]>"}}, 
                Value = new global::System.Activities.InArgument<string[]>(new global::Microsoft.VisualBasic.Activities.VisualBasicValue<string[]>("{FirstName,LastName,Age}")), 
                DisplayName = "Assign"}, "Assign_1"));
            // The text joins NameAge(0), NameAge(1) and NameAge(2), zero-based as in Visual Basic,
            // with a space after each, so the example array yields "Ann Lee 30 " with a trailing
            // space. If the Assign built fewer than three elements, reading index 2 would throw at
            // run time.
            sequence.Activities.Add((global::System.Activities.Activity)Init(new global::UiPath.Core.Activities.WriteTextFile {
                FileName = new global::System.Activities.InArgument<string> {
                    EvaluationOrder = -1, 
                    Expression = new global::System.Activities.Expressions.Literal<string> {
                        Value = "array_variable.txt", 
                        Result = null, 
                        DisplayName = "Literal<String>"}}, 
                Text = new global::System.Activities.InArgument<string>(new global::Microsoft.VisualBasic.Activities.VisualBasicValue<string>("NameAge(0) + \" \" + NameAge(1) + \" \" +NameAge(2) + \" \"")), 
                DisplayName = "Write text file", 
                File = null, 
                Encoding = null, 
                ContinueOnError = null}, "WriteTextFile_3"));
            // "Main" is only a display name; no expression refers to it.
            sequence.DisplayName = "Main";
            // The root Sequence also goes through Init, so every node built in this method has an
            // entry. The cast restores the Activity type that Init's object result hides.
            return (global::System.Activities.Activity)Init(sequence, "Sequence_1");
        }
        /// <summary>
        /// Maps each node built by GetImplementation to its id string, such as "InputDialog_1" or
        /// "Sequence_1". The keys are the node objects themselves, not the ids.
        /// </summary>
        internal System.Collections.Generic.Dictionary<object, string> IdRefDictionary
        {
            get;
            set;
        }
        /// <summary>
        /// Records the node under its id and returns the same object, so a node can be built and
        /// registered in one expression.
        /// </summary>
        private object Init(object node, string idRef) {
            // Dictionary.Add throws ArgumentException if the same node object is passed twice, so
            // each node must go through Init only once. Distinct nodes could share an id string,
            // because ids are stored as values, not keys.
            this.IdRefDictionary.Add(node, idRef);
            return node;
        }
    }
}
