// Stand-ins for the workflow robot's InputDialog and WriteTextFile activities, on the
// System.Activities stand-in. InputDialog is a console prompt in place of a dialog window.
namespace UiPath.Core.Activities
{
    public class InputDialog : global::System.Activities.Activity
    {
        public global::System.Activities.InArgument<string> Title { get; set; }
        public global::System.Activities.InArgument<string> Label { get; set; }
        public global::System.Activities.OutArgument<string> Result { get; set; }
        public string[] Options { get; set; }
        public string OptionsString { get; set; }
        public bool IsPassword { get; set; }

        // Writes the title and the label, then takes the next line of standard input as the answer.
        internal override void Execute(global::System.Activities.ActivityContext context)
        {
            global::System.Console.WriteLine(this.Title.Get(context));
            global::System.Console.WriteLine(this.Label.Get(context));
            this.Result.Set(context, global::System.Console.ReadLine());
        }
    }

    public class WriteTextFile : global::System.Activities.Activity
    {
        public global::System.Activities.InArgument<string> FileName { get; set; }
        public global::System.Activities.InArgument<string> Text { get; set; }
        public global::System.Activities.InArgument<string> File { get; set; }
        public global::System.Activities.InArgument<string> Encoding { get; set; }
        public global::System.Activities.InArgument<bool> ContinueOnError { get; set; }

        // Replaces what the file held; a relative name resolves against the current folder.
        internal override void Execute(global::System.Activities.ActivityContext context)
        {
            global::System.IO.File.WriteAllText(this.FileName.Get(context), this.Text.Get(context));
        }
    }
}
