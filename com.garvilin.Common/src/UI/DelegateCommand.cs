/*
 * Adapts two delegates to ICommand for UI binding: Execute and CanExecute call them, and
 * RaiseCanExecuteChanged tells bound controls to query CanExecute again.
 */
using System;
using System.Windows.Input;

namespace com.garvilin.Common.UI {
public class DelegateCommand : ICommand {
    public delegate void ExecuteCommand(object parameter);
    public delegate bool CanExecuteCommand(object parameter);

    public string Name {get;set;}

    ExecuteCommand		execute;
    CanExecuteCommand	canExecute;
    // ctor
    public DelegateCommand(ExecuteCommand execute,CanExecuteCommand canExecute=null) {
        // Null arguments are replaced with defaults, so an omitted execute does nothing and an
        // omitted canExecute always allows the command; neither call can reach a null delegate.
        this.execute= execute ?? new ExecuteCommand( x => {});
        this.canExecute= canExecute ?? new CanExecuteCommand( x => {return true;});
    }
    public void Execute( object parameter ) {
        execute( parameter);
    }
    public bool CanExecute( object parameter ) {
        return canExecute( parameter);
    }
    bool ICommand.CanExecute(object parameter) {
        return this.CanExecute(parameter);
    }
    // call CanExecuteChanged event
    public event EventHandler CanExecuteChanged;
    public void RaiseCanExecuteChanged() {
        if(CanExecuteChanged != null) 
            CanExecuteChanged(this, EventArgs.Empty);
    }
    void ICommand.Execute( object parameter ) {
        this.Execute(parameter);
    }
};
}
