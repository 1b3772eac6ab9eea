namespace GUIEngine.WorkBench
{
    using System;
    using System.Collections.Generic;
    using GUIEngine.WorkBench.ControlContainer;
    using GUIEngine.WorkBench.DocumentContainer;
    using GUIEngine.WorkBench.MenuContainer;

    /// <summary>
    /// Delegate para evento de update de conteudo e contexto do WorkBench.
    /// </summary>
    /// <param name="sender">Objecto que invocou o método.</param>
    /// <param name="contents">Contexto do WorkBench.</param>
    public delegate void EventContentDelegate(object sender, string contents);

    /// <summary>
    /// Delegate para evento de update de conteudo e contexto do WorkBench.
    /// </summary>
    /// <param name="sender">Objecto que invocou o método.</param>
    /// <param name="contents">Lista de contextos do WorkBench.</param>
    /// <param name="Show">Boleano que indica se é para mostrar ou não os contextos.</param>
    public delegate void EventShowHideContentDelegate(object sender, string[] contents, bool Show);

    /// <summary>
    /// Interface que abstrai o workbem do IDE.
    /// </summary>
    public interface IWorkBench
    {
        #region Properties

        /// <summary>
        /// Expõe o form principal do IDE.
        /// </summary>
        object IDEMainForm
        {
            get;
        }

        /// <summary>
        /// Expõe a propriedade para acesso ao container menusContainer.
        /// </summary>
        IMenuContainer MenuContainer
        {
            get;
        }

        /// <summary>
        /// Expõe a propriedade para acesso ao container controlsContainer.
        /// </summary>
        IControlContainer ControlContainer
        {
            get;
        }

        /// <summary>
        /// Expõe a propriedade para acesso ao container documentContainer.
        /// </summary>
        IDocumentContainer DocumentContainer
        {
            get;
        }

        /// <summary>
        /// Indica se o o workbench está a fazer update ou não.
        /// </summary>
        bool Updating
        {
            get;
        }

        /// <summary>
        /// True se para fazer update da statusbar por auto, false caso contrário.
        /// </summary>
        bool ShowStatusBarOnUpdateDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Expôe a propriedade que indica qual é o contexto em que o WorkBench
        /// actualmente se encontra.
        /// </summary>
        string ForegroundContext
        {
            get;
        }

        /// <summary>
        /// Expôe a propriedade que indica qual é o contexto anterior do WorkBench.
        /// </summary>
        string PreviousContext
        {
            get;
        }

        /// <summary>
        /// Expôe a propriedade que indica qual é o contexto para onde será feito o 
        /// swap do contexto do WorkBench.
        /// </summary>
        string ContextGoingToShow
        {
            get;
        }

        #endregion

        #region Context methods

        /// <summary>
        /// Devolve uma lista com todos os contextos.
        /// </summary>
        /// <returns>Lista de strings com os contextos disponíveis.</returns>
        List<string> Contexts();

        /// <summary>
        /// Método para fazer o update do contexto do WorkBench. 
        /// </summary>
        /// <param name="Context">String representativa do contexto com que
        /// se deseja fazer update.</param>
        void Show(string Context);

        void Show(string Context, bool closedocuments);

        /// <summary>
        ///    Método para fazer update do contexto do WorkBench para um conjunto
        ///    de contextos fornecidos na lista de strings.
        /// </summary>
        void Show(string[] ContextList);

        void SetState(string context, bool state);

        void Hide(string Context);

        void Hide(string[] ContextList);
             
        void LockFromUpdate();

        void LockFromUpdate(bool showstatusbar);

        void UnLockFromUpdate();

        void UnLockFromUpdate(bool force);

        #endregion

        #region Layout methods

        /// <summary>
        /// Método para LOAD do layout do IDE.
        /// Passa este comando para a Layout classe interna do IDE já que o Form
        /// model e a sua posição na ecrã é gerida e controlada pelo IDE.
        /// </summary>
        void LoadLayout();

        /// <summary>
        /// Método para SAVE do layout do IDE.
        /// Passa este comando para a Layout classe interna do IDE já que o Form
        /// model e a sua posição na ecrã é gerida e controlada pelo IDE.
        /// </summary>
        void SaveLayout();

        #endregion

        /// <summary>
        /// Faz update ao GUI, podendo remover ou colocar novos.
        /// </summary>
        void RefreshIDE();
        void Dispose();
        void SetMainContainerHandle(IntPtr handle);

        #region Events
        /// <summary>
        /// Evento despoletado Antes de se mostrar o Contexto. Isto é antes de se proceder 
        /// com a mudança de contextos e consequente update do GUI associado ao respectivo
        /// conetexto. 
        /// </summary>
        event EventShowHideContentDelegate BeforeShowContext;
        /// <summary>
        /// Evento despoletado Antes de se esconder o Contexto. Isto é antes de se proceder 
        /// com a mudança de contextos e consequente update do GUI associado ao respectivo
        /// conetexto. 
        /// </summary>
        event EventShowHideContentDelegate BeforeHideContext;
        /// <summary>
        /// Evento despoletado durante a mudança de contextos do IDE. Onde já é usado o método
        /// "show" e já se passou a mudança de contextos. 
        /// </summary>
        event EventShowHideContentDelegate OnShowContext;
        /// <summary>
        /// Evento despoletado durante a mudança de contextos do IDE. Onde já é usado o método
        /// "show" e já se passou a mudança de contextos. 
        /// </summary>
        event EventShowHideContentDelegate OnHideContext;
        /// <summary>
        /// Evento despoletado Depois de se proceder com a mudança de contextos e consequente 
        /// update do GUI associado ao respectivo conetexto. 
        /// </summary>
        event EventContentDelegate AfterShowContext;
        /// <summary>
        /// Evento despoletado Antes de se efectuar a mudança de contextos e consequente 
        /// update do GUI associado ao respectivo conetecto. 
        /// </summary>
        event EventContentDelegate PreBeforeShowContext;
        #endregion
    }
}
