namespace ArrayVariables.Expressions
{
    
    
    /// <summary>
    /// Compiled form of the VisualBasic expression texts in the ArrayVariables workflow. Each text
    /// is found by its id, its place in ExpressionTexts; the first four are references to the root
    /// Sequence's variables, in the order they are declared there.
    /// </summary>
    public class ArrayVariables_Expressions : global::System.Activities.Expressions.ICompiledExpressionRoot
    {
        private static readonly string[] ExpressionTexts = new string[] {
                "FirstName",
                "LastName",
                "Age",
                "NameAge",
                "{FirstName,LastName,Age}",
                "NameAge(0) + \" \" + NameAge(1) + \" \" +NameAge(2) + \" \""};
        private static readonly global::System.Type[] VariableTypes = new global::System.Type[] {
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string[])};
        public ArrayVariables_Expressions(global::System.Activities.Activity rootActivity)
        {
        }
        /// <summary>
        /// True only for a held text with its own isReference, and only when the variables in
        /// scope are the four it was compiled against.
        /// </summary>
        public bool CanExecuteExpression(string expressionText, bool isReference, global::System.Collections.Generic.IList<global::System.Activities.LocationReference> locations, out int expressionId)
        {
            expressionId = global::System.Array.IndexOf(ExpressionTexts, expressionText);
            bool held = expressionId >= 0 && (expressionId < VariableTypes.Length) == isReference && locations.Count == VariableTypes.Length;
            for (int i = 0; held && i < VariableTypes.Length; i++)
            {
                held = locations[i].Name == ExpressionTexts[i] && locations[i].Type == VariableTypes[i];
            }
            if (!held)
            {
                expressionId = -1;
            }
            return held;
        }
        public object InvokeExpression(int expressionId, global::System.Collections.Generic.IList<global::System.Activities.Location> locations)
        {
            if (expressionId < VariableTypes.Length)
            {
                return locations[expressionId];
            }
            if (expressionId == 4)
            {
                return new string[] {
                        (string)locations[0].Value,
                        (string)locations[1].Value,
                        (string)locations[2].Value};
            }
            // VisualBasic's + joins two strings as String.Concat does, an unset string adding
            // nothing.
            string[] nameAge = (string[])locations[3].Value;
            return nameAge[0] + " " + nameAge[1] + " " + nameAge[2] + " ";
        }
    }
}
