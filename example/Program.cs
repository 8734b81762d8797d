namespace Example
{
    /// <summary>
    /// Does the workflow host's part: runs the ArrayVariables workflow once to its end.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            System.Activities.WorkflowInvoker.Invoke(new global::ArrayVariables.ArrayVariables());
        }
    }
}
