/*
 * Describes a file-open dialog as an interface. Callers set the filter, initial directory and
 * checking options, call ShowDialog, then read FileName or FileNames, or open the chosen file
 * through OpenFile as a Stream. FileOk uses its own delegate type, EventFileOk.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IOpenFileDialog {
        bool AddExtension {get; set;}
        bool CheckFileExists {get; set;}
        bool CheckPathExists {get; set;}
        string DefaultExt {get; set;}
        bool DereferenceLinks {get; set;}
        void Dispose();
        string FileName {get; set;}
        string[] FileNames {get;}

        event EventFileOk FileOk;

        string Filter {get; set;}
        int FilterIndex {get; set;}
        string InitialDirectory {get; set;}
        bool Multiselect {get; set;}
        System.IO.Stream OpenFile();
        bool ReadOnlyChecked {get; set;}
        void Reset();
        bool RestoreDirectory {get; set;}
        DialogResult ShowDialog();
        bool ShowHelp {get; set;}
        bool ShowReadOnly {get; set;}
        bool SupportMultiDottedExtensions {get; set;}
        Object Tag {get; set;}
        String Title {get; set;}
        String ToString();
        bool ValidateNames {get; set;}
    }
}
