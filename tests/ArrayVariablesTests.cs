/*
 * Runs the ArrayVariables workflow end to end through the workflow stub with scripted console
 * input, then checks the text file it leaves in the current directory. It also probes the
 * workflow's compiled expression root directly. The first test swaps the process-wide current
 * directory and Console.In before invoking, so the workflow reads the fake input and writes into a
 * fresh temp folder. The second builds scopes by hand to show that matching depends on the exact
 * text, the value-or-reference flag, and the names, types and count of the variables in scope.
 */
namespace ArrayVariables.Tests
{
    public class ArrayVariablesTests
    {
        [global::Xunit.Fact]
        public void WritesTheThreeAnswersAsOneLine()
        {
            string folder = global::System.IO.Directory.CreateTempSubdirectory().FullName;
            string previous = global::System.IO.Directory.GetCurrentDirectory();
            global::System.IO.Directory.SetCurrentDirectory(folder);
            try
            {
                // The three lines are read in order, and each answer is expected back followed by
                // one space, giving "Ann Lee 30 ".
                global::System.Console.SetIn(new global::System.IO.StringReader("Ann\nLee\n30\n"));
                global::System.Activities.WorkflowInvoker.Invoke(new global::ArrayVariables.ArrayVariables());
                global::Xunit.Assert.Equal("Ann Lee 30 ", global::System.IO.File.ReadAllText(global::System.IO.Path.Combine(folder, "array_variable.txt")));
            }
            finally
            {
                // The current directory is shared by the whole process, so it is put back even
                // when the workflow or the assert throws.
                global::System.IO.Directory.SetCurrentDirectory(previous);
            }
        }

        [global::Xunit.Fact]
        public void RefusesExpressionsItWasNotCompiledFor()
        {
            global::System.Activities.Expressions.ICompiledExpressionRoot root = new global::ArrayVariables.Expressions.ArrayVariables_Expressions(new global::ArrayVariables.ArrayVariables());
            global::System.Activities.LocationReference[] scope = {
                    new global::System.Activities.Variable<string> { Name = "FirstName" },
                    new global::System.Activities.Variable<string> { Name = "LastName" },
                    new global::System.Activities.Variable<string> { Name = "Age" },
                    new global::System.Activities.Variable<string[]> { Name = "NameAge" }};
            // Clone copies only the array, so replacing slot 2 leaves scope with its string-typed
            // Age.
            global::System.Activities.LocationReference[] otherScope = (global::System.Activities.LocationReference[])scope.Clone();
            otherScope[2] = new global::System.Activities.Variable<int> { Name = "Age" };
            global::Xunit.Assert.True(root.CanExecuteExpression("{FirstName,LastName,Age}", false, scope, out _));
            // Same names in a different order count as a different text.
            global::Xunit.Assert.False(root.CanExecuteExpression("{LastName,FirstName,Age}", false, scope, out _));
            global::Xunit.Assert.False(root.CanExecuteExpression("FirstName", false, scope, out _));
            global::Xunit.Assert.False(root.CanExecuteExpression("{FirstName,LastName,Age}", true, scope, out _));
            global::Xunit.Assert.False(root.CanExecuteExpression("NameAge", true, otherScope, out _));
            // Dropping NameAge from the scope makes the reference unmatched.
            global::Xunit.Assert.False(root.CanExecuteExpression("NameAge", true, new global::System.Collections.Generic.List<global::System.Activities.LocationReference>(scope[..3]), out _));
        }
    }
}
