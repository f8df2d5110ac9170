namespace mileto
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Security.Cryptography;
  using System.Threading;
  using System.Web;
  using System.Windows.Forms;
  using ComponentOwl.BetterListView;
  public partial class FormMain : Form
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormMain));
      this.textBoxFocus = new TextBox();
      this.contextMenuStripListMail = new ContextMenuStrip(this.components);
      this.voirLeSiteToolStripMenuItem = new ToolStripMenuItem();
      this.DeleteURLToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator6 = new ToolStripSeparator();
      this.selectionnerToolStripMenuItem = new ToolStripMenuItem();
      this.exclureToolStripMenuItem = new ToolStripMenuItem();
      this.MenuItem_Excluir = new ToolStripMenuItem();
      this.toolStripSeparator18 = new ToolStripSeparator();
      this.MailToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator14 = new ToolStripSeparator();
      this.sélectionnerToutToolStripMenuItem = new ToolStripMenuItem();
      this.deselecionarTudoToolStripMenuItem = new ToolStripMenuItem();
      this.inverserToolStripMenuItem = new ToolStripMenuItem();
      this.supprimerLaSéléctionToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator8 = new ToolStripSeparator();
      this.supprimerLesFiltresToolStripMenuItem = new ToolStripMenuItem();
      this.ViewLicenceToolStripMenuItem = new ToolStripMenuItem();
      this.langueToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparatorLanguage = new ToolStripSeparator();
      this.licenceToolStripMenuItem = new ToolStripMenuItem();
      this.TeamViewerToolStripMenuItem = new ToolStripMenuItem();
      this.AProposToolStripMenuItem = new ToolStripMenuItem();
      this.FichierToolStripMenuItem = new ToolStripMenuItem();
      this.ouvrirUneListeToolStripMenuItem = new ToolStripMenuItem();
      this.enregistrerLeRechercheToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator3 = new ToolStripSeparator();
      this.rechercheToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.importerToolStripMenuItem = new ToolStripMenuItem();
      this.ImportFichiertoolStripMenuItem = new ToolStripMenuItem();
      this.ImportRepertoireToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItemNavigateur = new ToolStripMenuItem();
      this.toolStripSeparator5 = new ToolStripSeparator();
      this.ajouterDesEmailsManuellementToolStripMenuItem = new ToolStripMenuItem();
      this.MaillingToolStripMenuItem = new ToolStripMenuItem();
      this.lancerUnEmailingToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItemCreationeMail = new ToolStripMenuItem();
      this.toolStripSeparator7 = new ToolStripSeparator();
      this.historiqueToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItemBlackList = new ToolStripMenuItem();
      this.toolStripSeparator2 = new ToolStripSeparator();
      this.configurationToolStripMenuItem = new ToolStripMenuItem();
      this.quitterToolStripMenuItemExit = new ToolStripMenuItem();
      this.buyLink = new ToolStripMenuItem();
      this.openFileDialog = new OpenFileDialog();
      this.saveFileDialog = new SaveFileDialog();
      this.openFileDialogImporter = new OpenFileDialog();
      this.folderBrowserDialogImporter = new FolderBrowserDialog();
      this.webBrowserDemo = new WebBrowser();
      this.listBox_Bing_Requette_Moteur = new ListBox();
      this.listBox_Yahoo_Requette_Moteur = new ListBox();
      this.listBox_Google_Requette_Moteur = new ListBox();
      this.labelMotCleCompteurBing = new Label();
      this.labelMotCleCompteurYahoo = new Label();
      this.labelMotCleCompteurGoogle = new Label();
      this.labelBing = new Label();
      this.labelYahoo = new Label();
      this.labelGoogle = new Label();
      this.listBoxMotCleBing = new ListBox();
      this.listBoxMotCleYahoo = new ListBox();
      this.listBoxMotCleGoogle = new ListBox();
      this.labelMotCle = new Label();
      this.listBoxMotCle = new ListBox();
      this.panelEngine = new Panel();
      this.panelRechercheEmail21 = new Panel();
      this.panelRechercheEmail30 = new Panel();
      this.panelRechercheEmail29 = new Panel();
      this.panelRechercheEmail28 = new Panel();
      this.panelRechercheEmail27 = new Panel();
      this.panelRechercheEmail26 = new Panel();
      this.panelRechercheEmail25 = new Panel();
      this.panelRechercheEmail24 = new Panel();
      this.panelRechercheEmail22 = new Panel();
      this.panelRechercheEmail23 = new Panel();
      this.panelRechercheEmail11 = new Panel();
      this.panelRechercheEmail20 = new Panel();
      this.panelCPU = new Panel();
      this.labelCPU = new Label();
      this.panelRechercheEmail19 = new Panel();
      this.listBox_UrlBlackList = new ListBox();
      this.panelRechercheEmail18 = new Panel();
      this.label1 = new Label();
      this.panelRechercheEmail17 = new Panel();
      this.listBox_EmailAttente = new ListBox();
      this.panelRechercheEmail16 = new Panel();
      this.labelEmailAttente = new Label();
      this.panelRechercheEmail15 = new Panel();
      this.listBoxUrlRechercheGoogle = new ListBox();
      this.panelRechercheEmail14 = new Panel();
      this.listBoxUrlRechercheYahoo = new ListBox();
      this.panelRechercheEmail12 = new Panel();
      this.btnCloseControlPanel = new Button();
      this.panelRechercheEmail13 = new Panel();
      this.listBox_UrlPotentiel = new ListBox();
      this.labelUrlPotentiel = new Label();
      this.listBoxMotCleRecherche = new ListBox();
      this.labelLabelMotCleRecherche = new Label();
      this.panelLine = new Panel();
      this.labelUrlNbrAnalyseCompteur = new Label();
      this.listBoxUrlRechercheBing = new ListBox();
      this.labelUrlNbrAnalyse = new Label();
      this.labelProcessUrlPertinante = new Label();
      this.labelYahooNbr = new Label();
      this.labelBingNbr = new Label();
      this.labelGoogleNbr = new Label();
      this.panelYahoo = new Panel();
      this.panelBing = new Panel();
      this.panelGoogle = new Panel();
      this.panelRechercheEmail1 = new Panel();
      this.panelRechercheEmail10 = new Panel();
      this.panelRechercheEmail9 = new Panel();
      this.panelRechercheEmail8 = new Panel();
      this.labelEmailBusy = new Label();
      this.panelRechercheEmail7 = new Panel();
      this.panelRechercheEmail6 = new Panel();
      this.labelTimerIntervalEmail = new Label();
      this.panelRechercheEmail5 = new Panel();
      this.labelEmailInterval = new Label();
      this.panelRechercheEmail4 = new Panel();
      this.panelRechercheEmail2 = new Panel();
      this.panelRechercheEmail3 = new Panel();
      this.labelListViewEmail = new Label();
      this.timerInfos = new System.Windows.Forms.Timer(this.components);
      this.buttonStop = new Button();
      this.panelLine2 = new Panel();
      this.panelLine1 = new Panel();
      this.label_Email_Collect = new Label();
      this.label_Email_Pertinance = new Label();
      this.label_Infos_Performance_Haute = new Label();
      this.label_Infos_Performance_Moyenne = new Label();
      this.label_Infos_Email_Probable = new Label();
      this.label_Info_Performance = new Label();
      this.label_Infos_Url = new Label();
      this.label_Infos_Email_Site = new Label();
      this.panel_Filtrage = new Panel();
      this.pictureBox1 = new PictureBox();
      this.panelLineFiltre = new Panel();
      this.labelInfo = new Label();
      this.buttonFiltre = new Button();
      this.label_Filtre_Intelligent = new Label();
      this.label_Filtre = new Label();
      this.textBoxFiltre = new TextBox();
      this.checkBoxRecherche_FreeMail = new CheckBox();
      this.checkBoxRecherche_Email = new CheckBox();
      this.checkBoxRecherche_Url = new CheckBox();
      this.label_Preference_Filtrage = new Label();
      this.button_Nouvelle_Recherche = new Button();
      this.button_Sauver_Recherche = new Button();
      this.button_Emailing = new Button();
      this.label_Géolocalisation = new Label();
      this.checkBox_Email_Phone = new CheckBox();
      this.checkBox_Email_Lieu = new CheckBox();
      this.label_Filtrage_Pertinance = new Label();
      this.checkBox_Email_Potentiel = new CheckBox();
      this.checkBox_Filtrage_Moyenne = new CheckBox();
      this.checkBox_Filtrage_Haute = new CheckBox();
      this.timerOuvertureListeEmail = new System.Windows.Forms.Timer(this.components);
      this.timerOuvertureFichierEmail = new System.Windows.Forms.Timer(this.components);
      this.panel_Infos = new Panel();
      this.pictureBoxInternet = new PictureBox();
      this.labelSearchProgress = new Label();
      this.label_Email_Minute = new Label();
      this.pictureBoxLogo = new PictureBox();
      this.label_Site_Minute = new Label();
      this.aGaugeSiteMinute = new System.Windows.Forms.AGauge();
      this.aGaugeEmailMinute = new System.Windows.Forms.AGauge();
      this.MenuStrip = new MenuStrip();
      this.ToolStripMenuItemLicence = new ToolStripMenuItem();
      this.COMPRARToolStripMenuItem = new ToolStripMenuItem();
      this.LISTVIEW_EMAIL = new BetterListView();
      this.betterListViewColumnHeader1 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader2 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader3 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader4 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader5 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader6 = new BetterListViewColumnHeader();
      this.betterListViewColumnHeader7 = new BetterListViewColumnHeader();
      this.imageListIcon = new ImageList(this.components);
      this.timerEmailList = new System.Windows.Forms.Timer(this.components);
      this.panelDecoListView = new Panel();
      this.labelWaiting = new Label();
      this.label_Initialisation_Moteur = new Label();
      this.timerRechercheDemo = new System.Windows.Forms.Timer(this.components);
      this.toolStripStatusLabelRecherche = new ToolStripStatusLabel();
      this.statusStrip = new StatusStrip();
      this.toolStripStatusLabelEspace = new ToolStripStatusLabel();
      this.toolStripStatusLabelSeparator = new ToolStripStatusLabel();
      this.toolStripStatusLabelURL = new ToolStripStatusLabel();
      this.timerDemoCacheEmail = new System.Windows.Forms.Timer(this.components);
      this.timerDemoFin = new System.Windows.Forms.Timer(this.components);
      this.contextMenuStripListMail.SuspendLayout();
      this.panelEngine.SuspendLayout();
      this.panelCPU.SuspendLayout();
      this.panel_Filtrage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
      this.panel_Infos.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxInternet).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).BeginInit();
      this.MenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.LISTVIEW_EMAIL).BeginInit();
      this.statusStrip.SuspendLayout();
      this.SuspendLayout();
      this.textBoxFocus.Location = new System.Drawing.Point(1008, 119);
      this.textBoxFocus.Name = "textBoxFocus";
      this.textBoxFocus.Size = new System.Drawing.Size(75, 20);
      this.textBoxFocus.TabIndex = 42;
      this.textBoxFocus.Visible = false;
      // 
      // contextMenuStripListMail
      // 
      this.contextMenuStripListMail.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuStripListMail.Items.AddRange(new ToolStripItem[] {
        this.voirLeSiteToolStripMenuItem,
        this.DeleteURLToolStripMenuItem,
        this.toolStripSeparator6,
        this.selectionnerToolStripMenuItem,
        this.exclureToolStripMenuItem,
        this.MenuItem_Excluir,
        this.toolStripSeparator18,
        this.MailToolStripMenuItem,
        this.toolStripSeparator14,
        this.sélectionnerToutToolStripMenuItem,
        this.deselecionarTudoToolStripMenuItem,
        this.inverserToolStripMenuItem,
        this.supprimerLaSéléctionToolStripMenuItem,
        this.toolStripSeparator8,
        this.supprimerLesFiltresToolStripMenuItem});
      this.contextMenuStripListMail.Name = "contextMenuStripListMail";
      this.contextMenuStripListMail.Size = new System.Drawing.Size(271, 270);
      this.contextMenuStripListMail.Opening += new CancelEventHandler(this.contextMenuStripListMail_Opening);
      // 
      // voirLeSiteToolStripMenuItem
      // 
      this.voirLeSiteToolStripMenuItem.Image = (Image)resources.GetObject("voirLeSiteToolStripMenuItem.Image");
      this.voirLeSiteToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.voirLeSiteToolStripMenuItem.Name = "voirLeSiteToolStripMenuItem";
      this.voirLeSiteToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.voirLeSiteToolStripMenuItem.Text = "&Ver o site";
      this.voirLeSiteToolStripMenuItem.Click += new EventHandler(this.voirLeSiteToolStripMenuItem_Click);
      // 
      // DeleteURLToolStripMenuItem
      // 
      this.DeleteURLToolStripMenuItem.Image = (Image)resources.GetObject("DeleteURLToolStripMenuItem.Image");
      this.DeleteURLToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.DeleteURLToolStripMenuItem.Name = "DeleteURLToolStripMenuItem";
      this.DeleteURLToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.DeleteURLToolStripMenuItem.Text = "&Supprimer tous les emails de ce site";
      this.DeleteURLToolStripMenuItem.Click += new EventHandler(this.supprimerEmailsNomDeDomaine);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(267, 6);
      // 
      // selectionnerToolStripMenuItem
      // 
      this.selectionnerToolStripMenuItem.Image = (Image)resources.GetObject("selectionnerToolStripMenuItem.Image");
      this.selectionnerToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.selectionnerToolStripMenuItem.Name = "selectionnerToolStripMenuItem";
      this.selectionnerToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.selectionnerToolStripMenuItem.Text = "Selecionar este E-mail";
      this.selectionnerToolStripMenuItem.Click += new EventHandler(this.selectionnerToolStripMenuItem_Click);
      // 
      // exclureToolStripMenuItem
      // 
      this.exclureToolStripMenuItem.Image = (Image)resources.GetObject("exclureToolStripMenuItem.Image");
      this.exclureToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.exclureToolStripMenuItem.Name = "exclureToolStripMenuItem";
      this.exclureToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.exclureToolStripMenuItem.Text = "Exclure";
      this.exclureToolStripMenuItem.Click += new EventHandler(this.exclureToolStripMenuItem_Click);
      // 
      // MenuItem_Excluir
      // 
      this.MenuItem_Excluir.Image = (Image)resources.GetObject("MenuItem_Excluir.Image");
      this.MenuItem_Excluir.ImageScaling = ToolStripItemImageScaling.None;
      this.MenuItem_Excluir.Name = "MenuItem_Excluir";
      this.MenuItem_Excluir.Size = new System.Drawing.Size(270, 22);
      this.MenuItem_Excluir.Text = "Excluir";
      this.MenuItem_Excluir.Click += new EventHandler(this.MenuItem_Excluir_Click);
      // 
      // toolStripSeparator18
      // 
      this.toolStripSeparator18.Name = "toolStripSeparator18";
      this.toolStripSeparator18.Size = new System.Drawing.Size(267, 6);
      // 
      // MailToolStripMenuItem
      // 
      this.MailToolStripMenuItem.Image = (Image)resources.GetObject("MailToolStripMenuItem.Image");
      this.MailToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.MailToolStripMenuItem.Name = "MailToolStripMenuItem";
      this.MailToolStripMenuItem.ShortcutKeyDisplayString = "";
      this.MailToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.MailToolStripMenuItem.Text = "Envoyer un email à la séléction";
      this.MailToolStripMenuItem.Click += new EventHandler(this.MailToolStripMenuItem_Click);
      // 
      // toolStripSeparator14
      // 
      this.toolStripSeparator14.Name = "toolStripSeparator14";
      this.toolStripSeparator14.Size = new System.Drawing.Size(267, 6);
      // 
      // sélectionnerToutToolStripMenuItem
      // 
      this.sélectionnerToutToolStripMenuItem.Image = (Image)resources.GetObject("sélectionnerToutToolStripMenuItem.Image");
      this.sélectionnerToutToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.sélectionnerToutToolStripMenuItem.Name = "sélectionnerToutToolStripMenuItem";
      this.sélectionnerToutToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.sélectionnerToutToolStripMenuItem.Text = "Sélectionner tout ";
      this.sélectionnerToutToolStripMenuItem.Click += new EventHandler(this.SelectionToutToolStripMenuItem_Click);
      // 
      // deselecionarTudoToolStripMenuItem
      // 
      this.deselecionarTudoToolStripMenuItem.Image = (Image)resources.GetObject("deselecionarTudoToolStripMenuItem.Image");
      this.deselecionarTudoToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.deselecionarTudoToolStripMenuItem.Name = "deselecionarTudoToolStripMenuItem";
      this.deselecionarTudoToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.deselecionarTudoToolStripMenuItem.Text = "Deselecionar tudo";
      this.deselecionarTudoToolStripMenuItem.Click += new EventHandler(this.deselecionarTudoToolStripMenuItem_Click);
      // 
      // inverserToolStripMenuItem
      // 
      this.inverserToolStripMenuItem.Image = (Image)resources.GetObject("inverserToolStripMenuItem.Image");
      this.inverserToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.inverserToolStripMenuItem.Name = "inverserToolStripMenuItem";
      this.inverserToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.inverserToolStripMenuItem.Text = "&Inverser la sélection";
      this.inverserToolStripMenuItem.Click += new EventHandler(this.inverserToolStripMenuItem_Click);
      // 
      // supprimerLaSéléctionToolStripMenuItem
      // 
      this.supprimerLaSéléctionToolStripMenuItem.Image = (Image)resources.GetObject("supprimerLaSéléctionToolStripMenuItem.Image");
      this.supprimerLaSéléctionToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.supprimerLaSéléctionToolStripMenuItem.Name = "supprimerLaSéléctionToolStripMenuItem";
      this.supprimerLaSéléctionToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.supprimerLaSéléctionToolStripMenuItem.Text = "Supprimer les emails non séléctionné";
      this.supprimerLaSéléctionToolStripMenuItem.Click += new EventHandler(this.supprimerLaSéléctionToolStripMenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(267, 6);
      // 
      // supprimerLesFiltresToolStripMenuItem
      // 
      this.supprimerLesFiltresToolStripMenuItem.Image = (Image)resources.GetObject("supprimerLesFiltresToolStripMenuItem.Image");
      this.supprimerLesFiltresToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.supprimerLesFiltresToolStripMenuItem.Name = "supprimerLesFiltresToolStripMenuItem";
      this.supprimerLesFiltresToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
      this.supprimerLesFiltresToolStripMenuItem.Text = "Reinicializar o(s) filtre(s)";
      this.supprimerLesFiltresToolStripMenuItem.Click += new EventHandler(this.supprimerLesFiltresToolStripMenuItem_Click);
      // 
      // ViewLicenceToolStripMenuItem
      // 
      this.ViewLicenceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.langueToolStripMenuItem,
        this.toolStripSeparatorLanguage,
        this.licenceToolStripMenuItem,
        this.TeamViewerToolStripMenuItem,
        this.AProposToolStripMenuItem});
      this.ViewLicenceToolStripMenuItem.ForeColor = Color.Gainsboro;
      this.ViewLicenceToolStripMenuItem.Name = "ViewLicenceToolStripMenuItem";
      this.ViewLicenceToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
      this.ViewLicenceToolStripMenuItem.Text = "?";
      // 
      // langueToolStripMenuItem
      // 
      this.langueToolStripMenuItem.Image = (Image)resources.GetObject("langueToolStripMenuItem.Image");
      this.langueToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
      this.langueToolStripMenuItem.Size = new System.Drawing.Size(161, 26);
      this.langueToolStripMenuItem.Text = "&Language";
      this.langueToolStripMenuItem.Click += new EventHandler(this.ChoixLangue_Click);
      // 
      // toolStripSeparatorLanguage
      // 
      this.toolStripSeparatorLanguage.Name = "toolStripSeparatorLanguage";
      this.toolStripSeparatorLanguage.Size = new System.Drawing.Size(158, 6);
      // 
      // licenceToolStripMenuItem
      // 
      this.licenceToolStripMenuItem.Image = (Image)resources.GetObject("licenceToolStripMenuItem.Image");
      this.licenceToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.licenceToolStripMenuItem.Name = "licenceToolStripMenuItem";
      this.licenceToolStripMenuItem.Size = new System.Drawing.Size(161, 26);
      this.licenceToolStripMenuItem.Text = "&Licence";
      this.licenceToolStripMenuItem.Click += new EventHandler(this.licenceToolStripMenuItem_Click);
      // 
      // TeamViewerToolStripMenuItem
      // 
      this.TeamViewerToolStripMenuItem.Image = (Image)resources.GetObject("TeamViewerToolStripMenuItem.Image");
      this.TeamViewerToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.TeamViewerToolStripMenuItem.Name = "TeamViewerToolStripMenuItem";
      this.TeamViewerToolStripMenuItem.Size = new System.Drawing.Size(161, 26);
      this.TeamViewerToolStripMenuItem.Text = "Suporte técnico";
      this.TeamViewerToolStripMenuItem.Click += new EventHandler(this.TeamViewerToolStripMenuItem_Click);
      // 
      // AProposToolStripMenuItem
      // 
      this.AProposToolStripMenuItem.Image = (Image)resources.GetObject("AProposToolStripMenuItem.Image");
      this.AProposToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.AProposToolStripMenuItem.Name = "AProposToolStripMenuItem";
      this.AProposToolStripMenuItem.Size = new System.Drawing.Size(161, 26);
      this.AProposToolStripMenuItem.Text = "&À propos";
      this.AProposToolStripMenuItem.Click += new EventHandler(this.AboutBox_Open);
      // 
      // FichierToolStripMenuItem
      // 
      this.FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.ouvrirUneListeToolStripMenuItem,
        this.enregistrerLeRechercheToolStripMenuItem,
        this.toolStripSeparator3,
        this.rechercheToolStripMenuItem,
        this.toolStripSeparator1,
        this.importerToolStripMenuItem,
        this.toolStripMenuItemNavigateur,
        this.toolStripSeparator5,
        this.ajouterDesEmailsManuellementToolStripMenuItem});
      this.FichierToolStripMenuItem.ForeColor = Color.Gainsboro;
      this.FichierToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
      this.FichierToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
      this.FichierToolStripMenuItem.Text = "&Recherche";
      // 
      // ouvrirUneListeToolStripMenuItem
      // 
      this.ouvrirUneListeToolStripMenuItem.Image = (Image)resources.GetObject("ouvrirUneListeToolStripMenuItem.Image");
      this.ouvrirUneListeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.ouvrirUneListeToolStripMenuItem.Name = "ouvrirUneListeToolStripMenuItem";
      this.ouvrirUneListeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.ouvrirUneListeToolStripMenuItem.Text = "Abrir";
      this.ouvrirUneListeToolStripMenuItem.Click += new EventHandler(this.ouvrirUneListeToolStripMenuItem_Click);
      // 
      // enregistrerLeRechercheToolStripMenuItem
      // 
      this.enregistrerLeRechercheToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.enregistrerLeRechercheToolStripMenuItem.Image = (Image)resources.GetObject("enregistrerLeRechercheToolStripMenuItem.Image");
      this.enregistrerLeRechercheToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.enregistrerLeRechercheToolStripMenuItem.Name = "enregistrerLeRechercheToolStripMenuItem";
      this.enregistrerLeRechercheToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.enregistrerLeRechercheToolStripMenuItem.Text = "Salvar";
      this.enregistrerLeRechercheToolStripMenuItem.Visible = false;
      this.enregistrerLeRechercheToolStripMenuItem.Click += new EventHandler(this.EnregistrerListeToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
      // 
      // rechercheToolStripMenuItem
      // 
      this.rechercheToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.rechercheToolStripMenuItem.ForeColor = Color.Black;
      this.rechercheToolStripMenuItem.Image = (Image)resources.GetObject("rechercheToolStripMenuItem.Image");
      this.rechercheToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.rechercheToolStripMenuItem.Name = "rechercheToolStripMenuItem";
      this.rechercheToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.rechercheToolStripMenuItem.Text = "Nova busca ";
      this.rechercheToolStripMenuItem.Click += new EventHandler(this.Nouvelle_Recherche);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
      // 
      // importerToolStripMenuItem
      // 
      this.importerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.ImportFichiertoolStripMenuItem,
        this.ImportRepertoireToolStripMenuItem});
      this.importerToolStripMenuItem.Image = (Image)resources.GetObject("importerToolStripMenuItem.Image");
      this.importerToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.importerToolStripMenuItem.ImageTransparentColor = Color.White;
      this.importerToolStripMenuItem.Name = "importerToolStripMenuItem";
      this.importerToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.importerToolStripMenuItem.Text = "Capturar emails";
      // 
      // ImportFichiertoolStripMenuItem
      // 
      this.ImportFichiertoolStripMenuItem.Image = (Image)resources.GetObject("ImportFichiertoolStripMenuItem.Image");
      this.ImportFichiertoolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.ImportFichiertoolStripMenuItem.Name = "ImportFichiertoolStripMenuItem";
      this.ImportFichiertoolStripMenuItem.Size = new System.Drawing.Size(143, 22);
      this.ImportFichiertoolStripMenuItem.Text = "&Un fichier";
      this.ImportFichiertoolStripMenuItem.Click += new EventHandler(this.ImportEmail_Fichier);
      // 
      // ImportRepertoireToolStripMenuItem
      // 
      this.ImportRepertoireToolStripMenuItem.Image = (Image)resources.GetObject("ImportRepertoireToolStripMenuItem.Image");
      this.ImportRepertoireToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.ImportRepertoireToolStripMenuItem.Name = "ImportRepertoireToolStripMenuItem";
      this.ImportRepertoireToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
      this.ImportRepertoireToolStripMenuItem.Text = "&Un répertoire";
      this.ImportRepertoireToolStripMenuItem.Click += new EventHandler(this.AspireEmailRepertoire);
      // 
      // toolStripMenuItemNavigateur
      // 
      this.toolStripMenuItemNavigateur.Image = (Image)resources.GetObject("toolStripMenuItemNavigateur.Image");
      this.toolStripMenuItemNavigateur.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripMenuItemNavigateur.ImageTransparentColor = Color.Transparent;
      this.toolStripMenuItemNavigateur.Name = "toolStripMenuItemNavigateur";
      this.toolStripMenuItemNavigateur.Size = new System.Drawing.Size(171, 22);
      this.toolStripMenuItemNavigateur.Text = "Site de votre choix";
      this.toolStripMenuItemNavigateur.Visible = false;
      this.toolStripMenuItemNavigateur.Click += new EventHandler(this.RechercheNavigateur_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(168, 6);
      // 
      // ajouterDesEmailsManuellementToolStripMenuItem
      // 
      this.ajouterDesEmailsManuellementToolStripMenuItem.Image = (Image)resources.GetObject("ajouterDesEmailsManuellementToolStripMenuItem.Image");
      this.ajouterDesEmailsManuellementToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.ajouterDesEmailsManuellementToolStripMenuItem.Name = "ajouterDesEmailsManuellementToolStripMenuItem";
      this.ajouterDesEmailsManuellementToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.ajouterDesEmailsManuellementToolStripMenuItem.Text = "Adicionar emails";
      this.ajouterDesEmailsManuellementToolStripMenuItem.Click += new EventHandler(this.ajouterDesEmailsManuellementToolStripMenuItem_Click);
      // 
      // MaillingToolStripMenuItem
      // 
      this.MaillingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.lancerUnEmailingToolStripMenuItem,
        this.toolStripMenuItemCreationeMail,
        this.toolStripSeparator7,
        this.historiqueToolStripMenuItem,
        this.toolStripMenuItemBlackList,
        this.toolStripSeparator2,
        this.configurationToolStripMenuItem});
      this.MaillingToolStripMenuItem.ForeColor = Color.Gainsboro;
      this.MaillingToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.MaillingToolStripMenuItem.Name = "MaillingToolStripMenuItem";
      this.MaillingToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
      this.MaillingToolStripMenuItem.Text = "&Emailling";
      // 
      // lancerUnEmailingToolStripMenuItem
      // 
      this.lancerUnEmailingToolStripMenuItem.Image = (Image)resources.GetObject("lancerUnEmailingToolStripMenuItem.Image");
      this.lancerUnEmailingToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.lancerUnEmailingToolStripMenuItem.Name = "lancerUnEmailingToolStripMenuItem";
      this.lancerUnEmailingToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.lancerUnEmailingToolStripMenuItem.Text = "Enviar";
      this.lancerUnEmailingToolStripMenuItem.Visible = false;
      this.lancerUnEmailingToolStripMenuItem.Click += new EventHandler(this.button_Lancer_Emailing);
      // 
      // toolStripMenuItemCreationeMail
      // 
      this.toolStripMenuItemCreationeMail.Image = (Image)resources.GetObject("toolStripMenuItemCreationeMail.Image");
      this.toolStripMenuItemCreationeMail.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripMenuItemCreationeMail.Name = "toolStripMenuItemCreationeMail";
      this.toolStripMenuItemCreationeMail.Size = new System.Drawing.Size(151, 22);
      this.toolStripMenuItemCreationeMail.Text = "Criar";
      this.toolStripMenuItemCreationeMail.Click += new EventHandler(this.toolStripMenuItemCreationeMail_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(148, 6);
      // 
      // historiqueToolStripMenuItem
      // 
      this.historiqueToolStripMenuItem.BackColor = Color.Transparent;
      this.historiqueToolStripMenuItem.Image = (Image)resources.GetObject("historiqueToolStripMenuItem.Image");
      this.historiqueToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.historiqueToolStripMenuItem.ImageTransparentColor = Color.Transparent;
      this.historiqueToolStripMenuItem.Name = "historiqueToolStripMenuItem";
      this.historiqueToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.historiqueToolStripMenuItem.Text = "Arquivos";
      this.historiqueToolStripMenuItem.Click += new EventHandler(this.historiqueToolStripMenuItem_Click);
      // 
      // toolStripMenuItemBlackList
      // 
      this.toolStripMenuItemBlackList.Image = (Image)resources.GetObject("toolStripMenuItemBlackList.Image");
      this.toolStripMenuItemBlackList.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripMenuItemBlackList.Name = "toolStripMenuItemBlackList";
      this.toolStripMenuItemBlackList.Size = new System.Drawing.Size(151, 22);
      this.toolStripMenuItemBlackList.Text = "Blacklist ";
      this.toolStripMenuItemBlackList.Click += new EventHandler(this.toolStripMenuItemBlackList_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
      // 
      // configurationToolStripMenuItem
      // 
      this.configurationToolStripMenuItem.Image = (Image)resources.GetObject("configurationToolStripMenuItem.Image");
      this.configurationToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
      this.configurationToolStripMenuItem.ImageTransparentColor = Color.Transparent;
      this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
      this.configurationToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.configurationToolStripMenuItem.Text = "Configurações";
      this.configurationToolStripMenuItem.Click += new EventHandler(this.configurationToolStripMenuItem_Click);
      // 
      // quitterToolStripMenuItemExit
      // 
      this.quitterToolStripMenuItemExit.ForeColor = Color.Gainsboro;
      this.quitterToolStripMenuItemExit.Name = "quitterToolStripMenuItemExit";
      this.quitterToolStripMenuItemExit.Size = new System.Drawing.Size(56, 20);
      this.quitterToolStripMenuItemExit.Text = "&Quitter";
      this.quitterToolStripMenuItemExit.Click += new EventHandler(this.quitterToolStripMenuItemExit_Click);
      // 
      // buyLink
      // 
      this.buyLink.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.buyLink.ForeColor = Color.FromArgb(253, 67, 38);
      this.buyLink.Name = "buyLink";
      this.buyLink.Size = new System.Drawing.Size(140, 20);
      this.buyLink.Text = "Acheter Contact-Express";
      this.buyLink.Visible = false;
      this.buyLink.Click += new EventHandler(this.acheterContactExpressToolStripMenuItem_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.DefaultExt = "ems";
      this.openFileDialog.Filter = "|*.ems";
      this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.DefaultExt = "ems";
      this.saveFileDialog.Filter = "mileto|*.ems|Excel-Outlook-Open Office|*.csv|Text|*.txt";
      this.saveFileDialog.FilterIndex = 2;
      this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
      // 
      // openFileDialogImporter
      // 
      this.openFileDialogImporter.Filter = "|*.*";
      this.openFileDialogImporter.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogImporter_FileOk);
      // 
      // folderBrowserDialogImporter
      // 
      this.folderBrowserDialogImporter.ShowNewFolderButton = false;
      // 
      // webBrowserDemo
      // 
      this.webBrowserDemo.Location = new System.Drawing.Point(1008, 70);
      this.webBrowserDemo.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowserDemo.Name = "webBrowserDemo";
      this.webBrowserDemo.Size = new System.Drawing.Size(72, 43);
      this.webBrowserDemo.TabIndex = 57;
      this.webBrowserDemo.Visible = false;
      // 
      // listBox_Bing_Requette_Moteur
      // 
      this.listBox_Bing_Requette_Moteur.FormattingEnabled = true;
      this.listBox_Bing_Requette_Moteur.Location = new System.Drawing.Point(259, 387);
      this.listBox_Bing_Requette_Moteur.Name = "listBox_Bing_Requette_Moteur";
      this.listBox_Bing_Requette_Moteur.Size = new System.Drawing.Size(338, 82);
      this.listBox_Bing_Requette_Moteur.TabIndex = 72;
      // 
      // listBox_Yahoo_Requette_Moteur
      // 
      this.listBox_Yahoo_Requette_Moteur.FormattingEnabled = true;
      this.listBox_Yahoo_Requette_Moteur.Location = new System.Drawing.Point(259, 288);
      this.listBox_Yahoo_Requette_Moteur.Name = "listBox_Yahoo_Requette_Moteur";
      this.listBox_Yahoo_Requette_Moteur.Size = new System.Drawing.Size(338, 95);
      this.listBox_Yahoo_Requette_Moteur.TabIndex = 71;
      // 
      // listBox_Google_Requette_Moteur
      // 
      this.listBox_Google_Requette_Moteur.FormattingEnabled = true;
      this.listBox_Google_Requette_Moteur.Location = new System.Drawing.Point(259, 186);
      this.listBox_Google_Requette_Moteur.Name = "listBox_Google_Requette_Moteur";
      this.listBox_Google_Requette_Moteur.Size = new System.Drawing.Size(338, 95);
      this.listBox_Google_Requette_Moteur.TabIndex = 70;
      // 
      // labelMotCleCompteurBing
      // 
      this.labelMotCleCompteurBing.AutoSize = true;
      this.labelMotCleCompteurBing.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelMotCleCompteurBing.Location = new System.Drawing.Point(18, 422);
      this.labelMotCleCompteurBing.Name = "labelMotCleCompteurBing";
      this.labelMotCleCompteurBing.Size = new System.Drawing.Size(18, 20);
      this.labelMotCleCompteurBing.TabIndex = 68;
      this.labelMotCleCompteurBing.Text = "0";
      // 
      // labelMotCleCompteurYahoo
      // 
      this.labelMotCleCompteurYahoo.AutoSize = true;
      this.labelMotCleCompteurYahoo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelMotCleCompteurYahoo.Location = new System.Drawing.Point(18, 316);
      this.labelMotCleCompteurYahoo.Name = "labelMotCleCompteurYahoo";
      this.labelMotCleCompteurYahoo.Size = new System.Drawing.Size(18, 20);
      this.labelMotCleCompteurYahoo.TabIndex = 67;
      this.labelMotCleCompteurYahoo.Text = "0";
      // 
      // labelMotCleCompteurGoogle
      // 
      this.labelMotCleCompteurGoogle.AutoSize = true;
      this.labelMotCleCompteurGoogle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelMotCleCompteurGoogle.Location = new System.Drawing.Point(18, 209);
      this.labelMotCleCompteurGoogle.Name = "labelMotCleCompteurGoogle";
      this.labelMotCleCompteurGoogle.Size = new System.Drawing.Size(18, 20);
      this.labelMotCleCompteurGoogle.TabIndex = 66;
      this.labelMotCleCompteurGoogle.Text = "0";
      // 
      // labelBing
      // 
      this.labelBing.AutoSize = true;
      this.labelBing.Location = new System.Drawing.Point(13, 396);
      this.labelBing.Name = "labelBing";
      this.labelBing.Size = new System.Drawing.Size(31, 13);
      this.labelBing.TabIndex = 65;
      this.labelBing.Text = "Bing:";
      // 
      // labelYahoo
      // 
      this.labelYahoo.AutoSize = true;
      this.labelYahoo.Location = new System.Drawing.Point(3, 288);
      this.labelYahoo.Name = "labelYahoo";
      this.labelYahoo.Size = new System.Drawing.Size(41, 13);
      this.labelYahoo.TabIndex = 64;
      this.labelYahoo.Text = "Yahoo:";
      // 
      // labelGoogle
      // 
      this.labelGoogle.AutoSize = true;
      this.labelGoogle.Location = new System.Drawing.Point(0, 191);
      this.labelGoogle.Name = "labelGoogle";
      this.labelGoogle.Size = new System.Drawing.Size(44, 13);
      this.labelGoogle.TabIndex = 63;
      this.labelGoogle.Text = "Google:";
      // 
      // listBoxMotCleBing
      // 
      this.listBoxMotCleBing.FormattingEnabled = true;
      this.listBoxMotCleBing.Location = new System.Drawing.Point(50, 387);
      this.listBoxMotCleBing.Name = "listBoxMotCleBing";
      this.listBoxMotCleBing.Size = new System.Drawing.Size(204, 82);
      this.listBoxMotCleBing.TabIndex = 62;
      // 
      // listBoxMotCleYahoo
      // 
      this.listBoxMotCleYahoo.FormattingEnabled = true;
      this.listBoxMotCleYahoo.Location = new System.Drawing.Point(50, 288);
      this.listBoxMotCleYahoo.Name = "listBoxMotCleYahoo";
      this.listBoxMotCleYahoo.Size = new System.Drawing.Size(204, 95);
      this.listBoxMotCleYahoo.TabIndex = 61;
      // 
      // listBoxMotCleGoogle
      // 
      this.listBoxMotCleGoogle.FormattingEnabled = true;
      this.listBoxMotCleGoogle.Location = new System.Drawing.Point(50, 186);
      this.listBoxMotCleGoogle.Name = "listBoxMotCleGoogle";
      this.listBoxMotCleGoogle.Size = new System.Drawing.Size(204, 95);
      this.listBoxMotCleGoogle.TabIndex = 60;
      // 
      // labelMotCle
      // 
      this.labelMotCle.AutoSize = true;
      this.labelMotCle.Location = new System.Drawing.Point(445, 52);
      this.labelMotCle.Name = "labelMotCle";
      this.labelMotCle.Size = new System.Drawing.Size(74, 13);
      this.labelMotCle.TabIndex = 59;
      this.labelMotCle.Text = "Les mots clés:";
      // 
      // listBoxMotCle
      // 
      this.listBoxMotCle.FormattingEnabled = true;
      this.listBoxMotCle.Location = new System.Drawing.Point(448, 69);
      this.listBoxMotCle.Name = "listBoxMotCle";
      this.listBoxMotCle.Size = new System.Drawing.Size(230, 95);
      this.listBoxMotCle.TabIndex = 58;
      // 
      // panelEngine
      // 
      this.panelEngine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.panelEngine.BackColor = Color.Gainsboro;
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail21);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail30);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail29);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail28);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail27);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail26);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail25);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail24);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail22);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail23);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail11);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail20);
      this.panelEngine.Controls.Add((Control)this.panelCPU);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail19);
      this.panelEngine.Controls.Add((Control)this.listBox_UrlBlackList);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail18);
      this.panelEngine.Controls.Add((Control)this.label1);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail17);
      this.panelEngine.Controls.Add((Control)this.listBox_EmailAttente);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail16);
      this.panelEngine.Controls.Add((Control)this.labelEmailAttente);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail15);
      this.panelEngine.Controls.Add((Control)this.listBoxUrlRechercheGoogle);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail14);
      this.panelEngine.Controls.Add((Control)this.listBoxUrlRechercheYahoo);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail12);
      this.panelEngine.Controls.Add((Control)this.btnCloseControlPanel);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail13);
      this.panelEngine.Controls.Add((Control)this.listBox_UrlPotentiel);
      this.panelEngine.Controls.Add((Control)this.labelUrlPotentiel);
      this.panelEngine.Controls.Add((Control)this.listBoxMotCleRecherche);
      this.panelEngine.Controls.Add((Control)this.labelLabelMotCleRecherche);
      this.panelEngine.Controls.Add((Control)this.panelLine);
      this.panelEngine.Controls.Add((Control)this.labelMotCle);
      this.panelEngine.Controls.Add((Control)this.labelUrlNbrAnalyseCompteur);
      this.panelEngine.Controls.Add((Control)this.listBox_Bing_Requette_Moteur);
      this.panelEngine.Controls.Add((Control)this.listBoxMotCle);
      this.panelEngine.Controls.Add((Control)this.listBox_Yahoo_Requette_Moteur);
      this.panelEngine.Controls.Add((Control)this.listBoxUrlRechercheBing);
      this.panelEngine.Controls.Add((Control)this.listBoxMotCleGoogle);
      this.panelEngine.Controls.Add((Control)this.labelUrlNbrAnalyse);
      this.panelEngine.Controls.Add((Control)this.listBox_Google_Requette_Moteur);
      this.panelEngine.Controls.Add((Control)this.listBoxMotCleYahoo);
      this.panelEngine.Controls.Add((Control)this.labelProcessUrlPertinante);
      this.panelEngine.Controls.Add((Control)this.listBoxMotCleBing);
      this.panelEngine.Controls.Add((Control)this.labelYahooNbr);
      this.panelEngine.Controls.Add((Control)this.labelMotCleCompteurBing);
      this.panelEngine.Controls.Add((Control)this.labelBingNbr);
      this.panelEngine.Controls.Add((Control)this.labelGoogle);
      this.panelEngine.Controls.Add((Control)this.labelGoogleNbr);
      this.panelEngine.Controls.Add((Control)this.labelMotCleCompteurYahoo);
      this.panelEngine.Controls.Add((Control)this.panelYahoo);
      this.panelEngine.Controls.Add((Control)this.labelYahoo);
      this.panelEngine.Controls.Add((Control)this.panelBing);
      this.panelEngine.Controls.Add((Control)this.labelMotCleCompteurGoogle);
      this.panelEngine.Controls.Add((Control)this.panelGoogle);
      this.panelEngine.Controls.Add((Control)this.labelBing);
      this.panelEngine.Controls.Add((Control)this.textBoxFocus);
      this.panelEngine.Controls.Add((Control)this.webBrowserDemo);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail1);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail10);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail9);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail8);
      this.panelEngine.Controls.Add((Control)this.labelEmailBusy);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail7);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail6);
      this.panelEngine.Controls.Add((Control)this.labelTimerIntervalEmail);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail5);
      this.panelEngine.Controls.Add((Control)this.labelEmailInterval);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail4);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail2);
      this.panelEngine.Controls.Add((Control)this.panelRechercheEmail3);
      this.panelEngine.Location = new System.Drawing.Point(209, 205);
      this.panelEngine.Name = "panelEngine";
      this.panelEngine.Size = new System.Drawing.Size(1043, 452);
      this.panelEngine.TabIndex = 73;
      this.panelEngine.Visible = false;
      // 
      // panelRechercheEmail21
      // 
      this.panelRechercheEmail21.BackColor = Color.ForestGreen;
      this.panelRechercheEmail21.Location = new System.Drawing.Point(12, 59);
      this.panelRechercheEmail21.Name = "panelRechercheEmail21";
      this.panelRechercheEmail21.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail21.TabIndex = 132;
      // 
      // panelRechercheEmail30
      // 
      this.panelRechercheEmail30.BackColor = Color.ForestGreen;
      this.panelRechercheEmail30.Location = new System.Drawing.Point(336, 59);
      this.panelRechercheEmail30.Name = "panelRechercheEmail30";
      this.panelRechercheEmail30.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail30.TabIndex = 133;
      // 
      // panelRechercheEmail29
      // 
      this.panelRechercheEmail29.BackColor = Color.ForestGreen;
      this.panelRechercheEmail29.Location = new System.Drawing.Point(300, 59);
      this.panelRechercheEmail29.Name = "panelRechercheEmail29";
      this.panelRechercheEmail29.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail29.TabIndex = 134;
      // 
      // panelRechercheEmail28
      // 
      this.panelRechercheEmail28.BackColor = Color.ForestGreen;
      this.panelRechercheEmail28.Location = new System.Drawing.Point(264, 59);
      this.panelRechercheEmail28.Name = "panelRechercheEmail28";
      this.panelRechercheEmail28.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail28.TabIndex = 135;
      // 
      // panelRechercheEmail27
      // 
      this.panelRechercheEmail27.BackColor = Color.ForestGreen;
      this.panelRechercheEmail27.Location = new System.Drawing.Point(228, 59);
      this.panelRechercheEmail27.Name = "panelRechercheEmail27";
      this.panelRechercheEmail27.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail27.TabIndex = 136;
      // 
      // panelRechercheEmail26
      // 
      this.panelRechercheEmail26.BackColor = Color.ForestGreen;
      this.panelRechercheEmail26.Location = new System.Drawing.Point(192, 59);
      this.panelRechercheEmail26.Name = "panelRechercheEmail26";
      this.panelRechercheEmail26.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail26.TabIndex = 137;
      // 
      // panelRechercheEmail25
      // 
      this.panelRechercheEmail25.BackColor = Color.ForestGreen;
      this.panelRechercheEmail25.Location = new System.Drawing.Point(156, 59);
      this.panelRechercheEmail25.Name = "panelRechercheEmail25";
      this.panelRechercheEmail25.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail25.TabIndex = 138;
      // 
      // panelRechercheEmail24
      // 
      this.panelRechercheEmail24.BackColor = Color.ForestGreen;
      this.panelRechercheEmail24.Location = new System.Drawing.Point(120, 59);
      this.panelRechercheEmail24.Name = "panelRechercheEmail24";
      this.panelRechercheEmail24.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail24.TabIndex = 139;
      // 
      // panelRechercheEmail22
      // 
      this.panelRechercheEmail22.BackColor = Color.ForestGreen;
      this.panelRechercheEmail22.Location = new System.Drawing.Point(48, 59);
      this.panelRechercheEmail22.Name = "panelRechercheEmail22";
      this.panelRechercheEmail22.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail22.TabIndex = 141;
      // 
      // panelRechercheEmail23
      // 
      this.panelRechercheEmail23.BackColor = Color.ForestGreen;
      this.panelRechercheEmail23.Location = new System.Drawing.Point(84, 59);
      this.panelRechercheEmail23.Name = "panelRechercheEmail23";
      this.panelRechercheEmail23.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail23.TabIndex = 140;
      // 
      // panelRechercheEmail11
      // 
      this.panelRechercheEmail11.BackColor = Color.ForestGreen;
      this.panelRechercheEmail11.Location = new System.Drawing.Point(12, 34);
      this.panelRechercheEmail11.Name = "panelRechercheEmail11";
      this.panelRechercheEmail11.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail11.TabIndex = 101;
      // 
      // panelRechercheEmail20
      // 
      this.panelRechercheEmail20.BackColor = Color.ForestGreen;
      this.panelRechercheEmail20.Location = new System.Drawing.Point(336, 34);
      this.panelRechercheEmail20.Name = "panelRechercheEmail20";
      this.panelRechercheEmail20.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail20.TabIndex = 102;
      // 
      // panelCPU
      // 
      this.panelCPU.BackColor = Color.ForestGreen;
      this.panelCPU.Controls.Add((Control)this.labelCPU);
      this.panelCPU.Location = new System.Drawing.Point(238, 87);
      this.panelCPU.Name = "panelCPU";
      this.panelCPU.Size = new System.Drawing.Size(38, 19);
      this.panelCPU.TabIndex = 93;
      // 
      // labelCPU
      // 
      this.labelCPU.AutoSize = true;
      this.labelCPU.BackColor = Color.Transparent;
      this.labelCPU.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelCPU.Location = new System.Drawing.Point(6, 3);
      this.labelCPU.Name = "labelCPU";
      this.labelCPU.Size = new System.Drawing.Size(29, 13);
      this.labelCPU.TabIndex = 132;
      this.labelCPU.Text = "CPU";
      // 
      // panelRechercheEmail19
      // 
      this.panelRechercheEmail19.BackColor = Color.ForestGreen;
      this.panelRechercheEmail19.Location = new System.Drawing.Point(300, 34);
      this.panelRechercheEmail19.Name = "panelRechercheEmail19";
      this.panelRechercheEmail19.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail19.TabIndex = 103;
      // 
      // listBox_UrlBlackList
      // 
      this.listBox_UrlBlackList.FormattingEnabled = true;
      this.listBox_UrlBlackList.Location = new System.Drawing.Point(999, 190);
      this.listBox_UrlBlackList.Name = "listBox_UrlBlackList";
      this.listBox_UrlBlackList.Size = new System.Drawing.Size(117, 277);
      this.listBox_UrlBlackList.TabIndex = 131;
      // 
      // panelRechercheEmail18
      // 
      this.panelRechercheEmail18.BackColor = Color.ForestGreen;
      this.panelRechercheEmail18.Location = new System.Drawing.Point(264, 34);
      this.panelRechercheEmail18.Name = "panelRechercheEmail18";
      this.panelRechercheEmail18.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail18.TabIndex = 104;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(996, 170);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(74, 13);
      this.label1.TabIndex = 130;
      this.label1.Text = "URL Blacklist:";
      // 
      // panelRechercheEmail17
      // 
      this.panelRechercheEmail17.BackColor = Color.ForestGreen;
      this.panelRechercheEmail17.Location = new System.Drawing.Point(228, 34);
      this.panelRechercheEmail17.Name = "panelRechercheEmail17";
      this.panelRechercheEmail17.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail17.TabIndex = 105;
      // 
      // listBox_EmailAttente
      // 
      this.listBox_EmailAttente.FormattingEnabled = true;
      this.listBox_EmailAttente.Location = new System.Drawing.Point(876, 190);
      this.listBox_EmailAttente.Name = "listBox_EmailAttente";
      this.listBox_EmailAttente.Size = new System.Drawing.Size(117, 277);
      this.listBox_EmailAttente.TabIndex = 129;
      // 
      // panelRechercheEmail16
      // 
      this.panelRechercheEmail16.BackColor = Color.ForestGreen;
      this.panelRechercheEmail16.Location = new System.Drawing.Point(192, 34);
      this.panelRechercheEmail16.Name = "panelRechercheEmail16";
      this.panelRechercheEmail16.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail16.TabIndex = 106;
      // 
      // labelEmailAttente
      // 
      this.labelEmailAttente.AutoSize = true;
      this.labelEmailAttente.Location = new System.Drawing.Point(873, 170);
      this.labelEmailAttente.Name = "labelEmailAttente";
      this.labelEmailAttente.Size = new System.Drawing.Size(86, 13);
      this.labelEmailAttente.TabIndex = 128;
      this.labelEmailAttente.Text = "Email en attente:";
      // 
      // panelRechercheEmail15
      // 
      this.panelRechercheEmail15.BackColor = Color.ForestGreen;
      this.panelRechercheEmail15.Location = new System.Drawing.Point(156, 34);
      this.panelRechercheEmail15.Name = "panelRechercheEmail15";
      this.panelRechercheEmail15.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail15.TabIndex = 107;
      // 
      // listBoxUrlRechercheGoogle
      // 
      this.listBoxUrlRechercheGoogle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.listBoxUrlRechercheGoogle.FormattingEnabled = true;
      this.listBoxUrlRechercheGoogle.Location = new System.Drawing.Point(603, 190);
      this.listBoxUrlRechercheGoogle.Name = "listBoxUrlRechercheGoogle";
      this.listBoxUrlRechercheGoogle.Size = new System.Drawing.Size(140, 56);
      this.listBoxUrlRechercheGoogle.TabIndex = 127;
      // 
      // panelRechercheEmail14
      // 
      this.panelRechercheEmail14.BackColor = Color.ForestGreen;
      this.panelRechercheEmail14.Location = new System.Drawing.Point(120, 34);
      this.panelRechercheEmail14.Name = "panelRechercheEmail14";
      this.panelRechercheEmail14.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail14.TabIndex = 108;
      // 
      // listBoxUrlRechercheYahoo
      // 
      this.listBoxUrlRechercheYahoo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.listBoxUrlRechercheYahoo.FormattingEnabled = true;
      this.listBoxUrlRechercheYahoo.Location = new System.Drawing.Point(603, 292);
      this.listBoxUrlRechercheYahoo.Name = "listBoxUrlRechercheYahoo";
      this.listBoxUrlRechercheYahoo.Size = new System.Drawing.Size(140, 56);
      this.listBoxUrlRechercheYahoo.TabIndex = 126;
      // 
      // panelRechercheEmail12
      // 
      this.panelRechercheEmail12.BackColor = Color.ForestGreen;
      this.panelRechercheEmail12.Location = new System.Drawing.Point(48, 34);
      this.panelRechercheEmail12.Name = "panelRechercheEmail12";
      this.panelRechercheEmail12.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail12.TabIndex = 110;
      // 
      // btnCloseControlPanel
      // 
      this.btnCloseControlPanel.Location = new System.Drawing.Point(11, 79);
      this.btnCloseControlPanel.Name = "btnCloseControlPanel";
      this.btnCloseControlPanel.Size = new System.Drawing.Size(26, 24);
      this.btnCloseControlPanel.TabIndex = 125;
      this.btnCloseControlPanel.Text = "x";
      this.btnCloseControlPanel.UseVisualStyleBackColor = true;
      this.btnCloseControlPanel.Click += new EventHandler(this.btnCloseControlPanel_Click);
      // 
      // panelRechercheEmail13
      // 
      this.panelRechercheEmail13.BackColor = Color.ForestGreen;
      this.panelRechercheEmail13.Location = new System.Drawing.Point(84, 34);
      this.panelRechercheEmail13.Name = "panelRechercheEmail13";
      this.panelRechercheEmail13.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail13.TabIndex = 109;
      // 
      // listBox_UrlPotentiel
      // 
      this.listBox_UrlPotentiel.FormattingEnabled = true;
      this.listBox_UrlPotentiel.Location = new System.Drawing.Point(749, 190);
      this.listBox_UrlPotentiel.Name = "listBox_UrlPotentiel";
      this.listBox_UrlPotentiel.Size = new System.Drawing.Size(121, 277);
      this.listBox_UrlPotentiel.TabIndex = 124;
      // 
      // labelUrlPotentiel
      // 
      this.labelUrlPotentiel.AutoSize = true;
      this.labelUrlPotentiel.Location = new System.Drawing.Point(746, 170);
      this.labelUrlPotentiel.Name = "labelUrlPotentiel";
      this.labelUrlPotentiel.Size = new System.Drawing.Size(79, 13);
      this.labelUrlPotentiel.TabIndex = 123;
      this.labelUrlPotentiel.Text = "EMail potentiel:";
      // 
      // listBoxMotCleRecherche
      // 
      this.listBoxMotCleRecherche.FormattingEnabled = true;
      this.listBoxMotCleRecherche.Location = new System.Drawing.Point(688, 70);
      this.listBoxMotCleRecherche.Name = "listBoxMotCleRecherche";
      this.listBoxMotCleRecherche.Size = new System.Drawing.Size(314, 95);
      this.listBoxMotCleRecherche.TabIndex = 118;
      // 
      // labelLabelMotCleRecherche
      // 
      this.labelLabelMotCleRecherche.AutoSize = true;
      this.labelLabelMotCleRecherche.Location = new System.Drawing.Point(685, 52);
      this.labelLabelMotCleRecherche.Name = "labelLabelMotCleRecherche";
      this.labelLabelMotCleRecherche.Size = new System.Drawing.Size(140, 13);
      this.labelLabelMotCleRecherche.TabIndex = 117;
      this.labelLabelMotCleRecherche.Text = "Les mots clés de recherche:";
      // 
      // panelLine
      // 
      this.panelLine.BackColor = Color.Black;
      this.panelLine.Location = new System.Drawing.Point(12, 164);
      this.panelLine.Name = "panelLine";
      this.panelLine.Size = new System.Drawing.Size(392, 1);
      this.panelLine.TabIndex = 116;
      // 
      // labelUrlNbrAnalyseCompteur
      // 
      this.labelUrlNbrAnalyseCompteur.AutoSize = true;
      this.labelUrlNbrAnalyseCompteur.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelUrlNbrAnalyseCompteur.Location = new System.Drawing.Point(125, 85);
      this.labelUrlNbrAnalyseCompteur.Name = "labelUrlNbrAnalyseCompteur";
      this.labelUrlNbrAnalyseCompteur.Size = new System.Drawing.Size(13, 13);
      this.labelUrlNbrAnalyseCompteur.TabIndex = 78;
      this.labelUrlNbrAnalyseCompteur.Text = "0";
      // 
      // listBoxUrlRechercheBing
      // 
      this.listBoxUrlRechercheBing.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.listBoxUrlRechercheBing.FormattingEnabled = true;
      this.listBoxUrlRechercheBing.Location = new System.Drawing.Point(603, 391);
      this.listBoxUrlRechercheBing.Name = "listBoxUrlRechercheBing";
      this.listBoxUrlRechercheBing.Size = new System.Drawing.Size(140, 43);
      this.listBoxUrlRechercheBing.TabIndex = 75;
      // 
      // labelUrlNbrAnalyse
      // 
      this.labelUrlNbrAnalyse.AutoSize = true;
      this.labelUrlNbrAnalyse.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelUrlNbrAnalyse.Location = new System.Drawing.Point(46, 85);
      this.labelUrlNbrAnalyse.Name = "labelUrlNbrAnalyse";
      this.labelUrlNbrAnalyse.Size = new System.Drawing.Size(73, 13);
      this.labelUrlNbrAnalyse.TabIndex = 74;
      this.labelUrlNbrAnalyse.Text = "Url analysées:";
      // 
      // labelProcessUrlPertinante
      // 
      this.labelProcessUrlPertinante.AutoSize = true;
      this.labelProcessUrlPertinante.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelProcessUrlPertinante.ForeColor = Color.Black;
      this.labelProcessUrlPertinante.Location = new System.Drawing.Point(46, 140);
      this.labelProcessUrlPertinante.Name = "labelProcessUrlPertinante";
      this.labelProcessUrlPertinante.Size = new System.Drawing.Size(110, 13);
      this.labelProcessUrlPertinante.TabIndex = 110;
      this.labelProcessUrlPertinante.Text = "Process Analyse URL";
      // 
      // labelYahooNbr
      // 
      this.labelYahooNbr.AutoSize = true;
      this.labelYahooNbr.Location = new System.Drawing.Point(364, 139);
      this.labelYahooNbr.Name = "labelYahooNbr";
      this.labelYahooNbr.Size = new System.Drawing.Size(38, 13);
      this.labelYahooNbr.TabIndex = 109;
      this.labelYahooNbr.Text = "Yahoo";
      // 
      // labelBingNbr
      // 
      this.labelBingNbr.AutoSize = true;
      this.labelBingNbr.Location = new System.Drawing.Point(363, 113);
      this.labelBingNbr.Name = "labelBingNbr";
      this.labelBingNbr.Size = new System.Drawing.Size(28, 13);
      this.labelBingNbr.TabIndex = 108;
      this.labelBingNbr.Text = "Bing";
      // 
      // labelGoogleNbr
      // 
      this.labelGoogleNbr.AutoSize = true;
      this.labelGoogleNbr.Location = new System.Drawing.Point(363, 87);
      this.labelGoogleNbr.Name = "labelGoogleNbr";
      this.labelGoogleNbr.Size = new System.Drawing.Size(41, 13);
      this.labelGoogleNbr.TabIndex = 107;
      this.labelGoogleNbr.Text = "Google";
      // 
      // panelYahoo
      // 
      this.panelYahoo.BackColor = Color.ForestGreen;
      this.panelYahoo.Location = new System.Drawing.Point(335, 134);
      this.panelYahoo.Name = "panelYahoo";
      this.panelYahoo.Size = new System.Drawing.Size(27, 19);
      this.panelYahoo.TabIndex = 106;
      // 
      // panelBing
      // 
      this.panelBing.BackColor = Color.ForestGreen;
      this.panelBing.Location = new System.Drawing.Point(335, 109);
      this.panelBing.Name = "panelBing";
      this.panelBing.Size = new System.Drawing.Size(27, 19);
      this.panelBing.TabIndex = 105;
      // 
      // panelGoogle
      // 
      this.panelGoogle.BackColor = Color.ForestGreen;
      this.panelGoogle.Location = new System.Drawing.Point(335, 84);
      this.panelGoogle.Name = "panelGoogle";
      this.panelGoogle.Size = new System.Drawing.Size(27, 19);
      this.panelGoogle.TabIndex = 104;
      // 
      // panelRechercheEmail1
      // 
      this.panelRechercheEmail1.BackColor = Color.ForestGreen;
      this.panelRechercheEmail1.Location = new System.Drawing.Point(12, 9);
      this.panelRechercheEmail1.Name = "panelRechercheEmail1";
      this.panelRechercheEmail1.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail1.TabIndex = 91;
      // 
      // panelRechercheEmail10
      // 
      this.panelRechercheEmail10.BackColor = Color.ForestGreen;
      this.panelRechercheEmail10.Location = new System.Drawing.Point(336, 9);
      this.panelRechercheEmail10.Name = "panelRechercheEmail10";
      this.panelRechercheEmail10.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail10.TabIndex = 92;
      // 
      // panelRechercheEmail9
      // 
      this.panelRechercheEmail9.BackColor = Color.ForestGreen;
      this.panelRechercheEmail9.Location = new System.Drawing.Point(300, 9);
      this.panelRechercheEmail9.Name = "panelRechercheEmail9";
      this.panelRechercheEmail9.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail9.TabIndex = 93;
      // 
      // panelRechercheEmail8
      // 
      this.panelRechercheEmail8.BackColor = Color.ForestGreen;
      this.panelRechercheEmail8.Location = new System.Drawing.Point(264, 9);
      this.panelRechercheEmail8.Name = "panelRechercheEmail8";
      this.panelRechercheEmail8.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail8.TabIndex = 94;
      // 
      // labelEmailBusy
      // 
      this.labelEmailBusy.AutoSize = true;
      this.labelEmailBusy.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelEmailBusy.Location = new System.Drawing.Point(162, 139);
      this.labelEmailBusy.Name = "labelEmailBusy";
      this.labelEmailBusy.Size = new System.Drawing.Size(30, 13);
      this.labelEmailBusy.TabIndex = 85;
      this.labelEmailBusy.Text = "0/10";
      // 
      // panelRechercheEmail7
      // 
      this.panelRechercheEmail7.BackColor = Color.ForestGreen;
      this.panelRechercheEmail7.Location = new System.Drawing.Point(228, 9);
      this.panelRechercheEmail7.Name = "panelRechercheEmail7";
      this.panelRechercheEmail7.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail7.TabIndex = 95;
      // 
      // panelRechercheEmail6
      // 
      this.panelRechercheEmail6.BackColor = Color.ForestGreen;
      this.panelRechercheEmail6.Location = new System.Drawing.Point(192, 9);
      this.panelRechercheEmail6.Name = "panelRechercheEmail6";
      this.panelRechercheEmail6.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail6.TabIndex = 96;
      // 
      // labelTimerIntervalEmail
      // 
      this.labelTimerIntervalEmail.AutoSize = true;
      this.labelTimerIntervalEmail.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelTimerIntervalEmail.Location = new System.Drawing.Point(152, 113);
      this.labelTimerIntervalEmail.Name = "labelTimerIntervalEmail";
      this.labelTimerIntervalEmail.Size = new System.Drawing.Size(13, 13);
      this.labelTimerIntervalEmail.TabIndex = 87;
      this.labelTimerIntervalEmail.Text = "0";
      // 
      // panelRechercheEmail5
      // 
      this.panelRechercheEmail5.BackColor = Color.ForestGreen;
      this.panelRechercheEmail5.Location = new System.Drawing.Point(156, 9);
      this.panelRechercheEmail5.Name = "panelRechercheEmail5";
      this.panelRechercheEmail5.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail5.TabIndex = 97;
      // 
      // labelEmailInterval
      // 
      this.labelEmailInterval.AutoSize = true;
      this.labelEmailInterval.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelEmailInterval.Location = new System.Drawing.Point(46, 113);
      this.labelEmailInterval.Name = "labelEmailInterval";
      this.labelEmailInterval.Size = new System.Drawing.Size(98, 13);
      this.labelEmailInterval.TabIndex = 88;
      this.labelEmailInterval.Text = "Timer interval Email";
      // 
      // panelRechercheEmail4
      // 
      this.panelRechercheEmail4.BackColor = Color.ForestGreen;
      this.panelRechercheEmail4.Location = new System.Drawing.Point(120, 9);
      this.panelRechercheEmail4.Name = "panelRechercheEmail4";
      this.panelRechercheEmail4.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail4.TabIndex = 98;
      // 
      // panelRechercheEmail2
      // 
      this.panelRechercheEmail2.BackColor = Color.ForestGreen;
      this.panelRechercheEmail2.Location = new System.Drawing.Point(48, 9);
      this.panelRechercheEmail2.Name = "panelRechercheEmail2";
      this.panelRechercheEmail2.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail2.TabIndex = 100;
      // 
      // panelRechercheEmail3
      // 
      this.panelRechercheEmail3.BackColor = Color.ForestGreen;
      this.panelRechercheEmail3.Location = new System.Drawing.Point(84, 9);
      this.panelRechercheEmail3.Name = "panelRechercheEmail3";
      this.panelRechercheEmail3.Size = new System.Drawing.Size(27, 19);
      this.panelRechercheEmail3.TabIndex = 99;
      // 
      // labelListViewEmail
      // 
      this.labelListViewEmail.BackColor = Color.Black;
      this.labelListViewEmail.BorderStyle = BorderStyle.FixedSingle;
      this.labelListViewEmail.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelListViewEmail.ForeColor = Color.WhiteSmoke;
      this.labelListViewEmail.Location = new System.Drawing.Point(0, 385);
      this.labelListViewEmail.Name = "labelListViewEmail";
      this.labelListViewEmail.Size = new System.Drawing.Size(196, 30);
      this.labelListViewEmail.TabIndex = 81;
      this.labelListViewEmail.Text = "00000";
      this.labelListViewEmail.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // timerInfos
      // 
      this.timerInfos.Interval = 1000;
      this.timerInfos.Tick += new EventHandler(this.timerInfos_Tick);
      // 
      // buttonStop
      // 
      this.buttonStop.BackColor = Color.ForestGreen;
      this.buttonStop.Cursor = Cursors.Hand;
      this.buttonStop.FlatAppearance.BorderColor = Color.FromArgb(37, 39, 43);
      this.buttonStop.FlatStyle = FlatStyle.Flat;
      this.buttonStop.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.buttonStop.ForeColor = Color.WhiteSmoke;
      this.buttonStop.Location = new System.Drawing.Point(5, 602);
      this.buttonStop.Name = "buttonStop";
      this.buttonStop.Size = new System.Drawing.Size(185, 30);
      this.buttonStop.TabIndex = 119;
      this.buttonStop.Text = "Nouvelle Recherche";
      this.buttonStop.UseVisualStyleBackColor = false;
      this.buttonStop.EnabledChanged += new EventHandler(this.buttonStop_EnabledChanged);
      this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
      // 
      // panelLine2
      // 
      this.panelLine2.BackColor = Color.Silver;
      this.panelLine2.Location = new System.Drawing.Point(0, 352);
      this.panelLine2.Name = "panelLine2";
      this.panelLine2.Size = new System.Drawing.Size(200, 1);
      this.panelLine2.TabIndex = 120;
      // 
      // panelLine1
      // 
      this.panelLine1.BackColor = Color.Silver;
      this.panelLine1.Location = new System.Drawing.Point(0, 197);
      this.panelLine1.Name = "panelLine1";
      this.panelLine1.Size = new System.Drawing.Size(200, 1);
      this.panelLine1.TabIndex = 121;
      // 
      // label_Email_Collect
      // 
      this.label_Email_Collect.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Email_Collect.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Email_Collect.Location = new System.Drawing.Point(0, 361);
      this.label_Email_Collect.Name = "label_Email_Collect";
      this.label_Email_Collect.Size = new System.Drawing.Size(196, 18);
      this.label_Email_Collect.TabIndex = 122;
      this.label_Email_Collect.Text = "Emails collectés";
      this.label_Email_Collect.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Email_Pertinance
      // 
      this.label_Email_Pertinance.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Email_Pertinance.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Email_Pertinance.Location = new System.Drawing.Point(0, 430);
      this.label_Email_Pertinance.Name = "label_Email_Pertinance";
      this.label_Email_Pertinance.Size = new System.Drawing.Size(196, 18);
      this.label_Email_Pertinance.TabIndex = 123;
      this.label_Email_Pertinance.Text = "Pertinances";
      this.label_Email_Pertinance.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Infos_Performance_Haute
      // 
      this.label_Infos_Performance_Haute.BackColor = Color.Transparent;
      this.label_Infos_Performance_Haute.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Infos_Performance_Haute.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Infos_Performance_Haute.Image = (Image)resources.GetObject("label_Infos_Performance_Haute.Image");
      this.label_Infos_Performance_Haute.Location = new System.Drawing.Point(0, 453);
      this.label_Infos_Performance_Haute.Name = "label_Infos_Performance_Haute";
      this.label_Infos_Performance_Haute.Size = new System.Drawing.Size(196, 20);
      this.label_Infos_Performance_Haute.TabIndex = 124;
      this.label_Infos_Performance_Haute.Text = "haute (0%)";
      this.label_Infos_Performance_Haute.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Infos_Performance_Moyenne
      // 
      this.label_Infos_Performance_Moyenne.BackColor = Color.Transparent;
      this.label_Infos_Performance_Moyenne.Font = new Font("Microsoft Sans Serif", 9.75f);
      this.label_Infos_Performance_Moyenne.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Infos_Performance_Moyenne.Image = (Image)resources.GetObject("label_Infos_Performance_Moyenne.Image");
      this.label_Infos_Performance_Moyenne.Location = new System.Drawing.Point(0, 476);
      this.label_Infos_Performance_Moyenne.Name = "label_Infos_Performance_Moyenne";
      this.label_Infos_Performance_Moyenne.Size = new System.Drawing.Size(196, 20);
      this.label_Infos_Performance_Moyenne.TabIndex = 125;
      this.label_Infos_Performance_Moyenne.Text = "moyenne (0%)";
      this.label_Infos_Performance_Moyenne.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Infos_Email_Probable
      // 
      this.label_Infos_Email_Probable.BackColor = Color.Transparent;
      this.label_Infos_Email_Probable.Font = new Font("Microsoft Sans Serif", 9.75f);
      this.label_Infos_Email_Probable.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Infos_Email_Probable.Image = (Image)resources.GetObject("label_Infos_Email_Probable.Image");
      this.label_Infos_Email_Probable.Location = new System.Drawing.Point(0, 499);
      this.label_Infos_Email_Probable.Name = "label_Infos_Email_Probable";
      this.label_Infos_Email_Probable.Size = new System.Drawing.Size(196, 20);
      this.label_Infos_Email_Probable.TabIndex = 126;
      this.label_Infos_Email_Probable.Text = "probable (0%)";
      this.label_Infos_Email_Probable.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Info_Performance
      // 
      this.label_Info_Performance.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Info_Performance.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Info_Performance.Location = new System.Drawing.Point(0, 534);
      this.label_Info_Performance.Name = "label_Info_Performance";
      this.label_Info_Performance.Size = new System.Drawing.Size(196, 18);
      this.label_Info_Performance.TabIndex = 127;
      this.label_Info_Performance.Text = "Performances";
      this.label_Info_Performance.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Infos_Url
      // 
      this.label_Infos_Url.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Infos_Url.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Infos_Url.Location = new System.Drawing.Point(0, 557);
      this.label_Infos_Url.Name = "label_Infos_Url";
      this.label_Infos_Url.Size = new System.Drawing.Size(196, 13);
      this.label_Infos_Url.TabIndex = 128;
      this.label_Infos_Url.Text = "Site analysés: 0 ";
      this.label_Infos_Url.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label_Infos_Email_Site
      // 
      this.label_Infos_Email_Site.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Infos_Email_Site.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Infos_Email_Site.Location = new System.Drawing.Point(0, 575);
      this.label_Infos_Email_Site.Name = "label_Infos_Email_Site";
      this.label_Infos_Email_Site.Size = new System.Drawing.Size(196, 13);
      this.label_Infos_Email_Site.TabIndex = 129;
      this.label_Infos_Email_Site.Text = "conexão internet: ";
      this.label_Infos_Email_Site.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // panel_Filtrage
      // 
      this.panel_Filtrage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panel_Filtrage.BackColor = Color.FromArgb(243, 243, 243);
      this.panel_Filtrage.Controls.Add((Control)this.pictureBox1);
      this.panel_Filtrage.Controls.Add((Control)this.panelLineFiltre);
      this.panel_Filtrage.Controls.Add((Control)this.labelInfo);
      this.panel_Filtrage.Controls.Add((Control)this.buttonFiltre);
      this.panel_Filtrage.Controls.Add((Control)this.label_Filtre_Intelligent);
      this.panel_Filtrage.Controls.Add((Control)this.label_Filtre);
      this.panel_Filtrage.Controls.Add((Control)this.textBoxFiltre);
      this.panel_Filtrage.Controls.Add((Control)this.checkBoxRecherche_FreeMail);
      this.panel_Filtrage.Controls.Add((Control)this.checkBoxRecherche_Email);
      this.panel_Filtrage.Controls.Add((Control)this.checkBoxRecherche_Url);
      this.panel_Filtrage.Controls.Add((Control)this.label_Preference_Filtrage);
      this.panel_Filtrage.Controls.Add((Control)this.button_Nouvelle_Recherche);
      this.panel_Filtrage.Controls.Add((Control)this.button_Sauver_Recherche);
      this.panel_Filtrage.Controls.Add((Control)this.button_Emailing);
      this.panel_Filtrage.Controls.Add((Control)this.label_Géolocalisation);
      this.panel_Filtrage.Controls.Add((Control)this.checkBox_Email_Phone);
      this.panel_Filtrage.Controls.Add((Control)this.checkBox_Email_Lieu);
      this.panel_Filtrage.Controls.Add((Control)this.label_Filtrage_Pertinance);
      this.panel_Filtrage.Controls.Add((Control)this.checkBox_Email_Potentiel);
      this.panel_Filtrage.Controls.Add((Control)this.checkBox_Filtrage_Moyenne);
      this.panel_Filtrage.Controls.Add((Control)this.checkBox_Filtrage_Haute);
      this.panel_Filtrage.ForeColor = Color.Black;
      this.panel_Filtrage.Location = new System.Drawing.Point(195, 26);
      this.panel_Filtrage.Name = "panel_Filtrage";
      this.panel_Filtrage.Size = new System.Drawing.Size(1070, 173);
      this.panel_Filtrage.TabIndex = 130;
      this.panel_Filtrage.Visible = false;
      this.panel_Filtrage.VisibleChanged += new EventHandler(this.panel_Filtrage_VisibleChanged);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
      this.pictureBox1.Location = new System.Drawing.Point(243, 138);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(24, 24);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 144;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Tag = (object)"1";
      // 
      // panelLineFiltre
      // 
      this.panelLineFiltre.BackColor = Color.Black;
      this.panelLineFiltre.Dock = DockStyle.Bottom;
      this.panelLineFiltre.Location = new System.Drawing.Point(0, 172);
      this.panelLineFiltre.Name = "panelLineFiltre";
      this.panelLineFiltre.Size = new System.Drawing.Size(1070, 1);
      this.panelLineFiltre.TabIndex = 21;
      // 
      // labelInfo
      // 
      this.labelInfo.BackColor = Color.FromArgb(243, 243, 243);
      this.labelInfo.Font = new Font("Microsoft Sans Serif", 9f);
      this.labelInfo.ForeColor = Color.FromArgb(20, 20, 20);
      this.labelInfo.Location = new System.Drawing.Point(265, 141);
      this.labelInfo.Name = "labelInfo";
      this.labelInfo.Size = new System.Drawing.Size(254, 19);
      this.labelInfo.TabIndex = 20;
      this.labelInfo.Text = "Clique direito no email para detalhes";
      // 
      // buttonFiltre
      // 
      this.buttonFiltre.BackColor = Color.FromArgb(37, 39, 43);
      this.buttonFiltre.Cursor = Cursors.Hand;
      this.buttonFiltre.FlatAppearance.BorderColor = Color.Black;
      this.buttonFiltre.FlatStyle = FlatStyle.Flat;
      this.buttonFiltre.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.buttonFiltre.ForeColor = Color.WhiteSmoke;
      this.buttonFiltre.Image = (Image)resources.GetObject("buttonFiltre.Image");
      this.buttonFiltre.Location = new System.Drawing.Point(692, 136);
      this.buttonFiltre.Name = "buttonFiltre";
      this.buttonFiltre.Size = new System.Drawing.Size(36, 27);
      this.buttonFiltre.TabIndex = 19;
      this.buttonFiltre.UseVisualStyleBackColor = false;
      this.buttonFiltre.Click += new EventHandler(this.buttonFiltre_Click);
      // 
      // label_Filtre_Intelligent
      // 
      this.label_Filtre_Intelligent.AutoSize = true;
      this.label_Filtre_Intelligent.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Filtre_Intelligent.ForeColor = Color.FromArgb(20, 20, 20);
      this.label_Filtre_Intelligent.Location = new System.Drawing.Point(544, 120);
      this.label_Filtre_Intelligent.Name = "label_Filtre_Intelligent";
      this.label_Filtre_Intelligent.Size = new System.Drawing.Size(93, 15);
      this.label_Filtre_Intelligent.TabIndex = 18;
      this.label_Filtre_Intelligent.Text = "Filtre intelligent:";
      // 
      // label_Filtre
      // 
      this.label_Filtre.AutoSize = true;
      this.label_Filtre.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Filtre.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Filtre.Location = new System.Drawing.Point(246, 43);
      this.label_Filtre.Name = "label_Filtre";
      this.label_Filtre.Size = new System.Drawing.Size(109, 18);
      this.label_Filtre.TabIndex = 17;
      this.label_Filtre.Text = "Filtre avancé:";
      // 
      // textBoxFiltre
      // 
      this.textBoxFiltre.BackColor = Color.White;
      this.textBoxFiltre.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.textBoxFiltre.ForeColor = Color.DimGray;
      this.textBoxFiltre.Location = new System.Drawing.Point(545, 139);
      this.textBoxFiltre.Name = "textBoxFiltre";
      this.textBoxFiltre.Size = new System.Drawing.Size(143, 21);
      this.textBoxFiltre.TabIndex = 15;
      this.textBoxFiltre.Text = "Mots clés";
      this.textBoxFiltre.Enter += new EventHandler(this.textBoxFiltre_Enter);
      this.textBoxFiltre.KeyUp += new KeyEventHandler(this.textBoxFiltre_KeyUp);
      // 
      // checkBoxRecherche_FreeMail
      // 
      this.checkBoxRecherche_FreeMail.AutoSize = true;
      this.checkBoxRecherche_FreeMail.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBoxRecherche_FreeMail.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBoxRecherche_FreeMail.Location = new System.Drawing.Point(249, 72);
      this.checkBoxRecherche_FreeMail.Name = "checkBoxRecherche_FreeMail";
      this.checkBoxRecherche_FreeMail.Size = new System.Drawing.Size(120, 19);
      this.checkBoxRecherche_FreeMail.TabIndex = 14;
      this.checkBoxRecherche_FreeMail.Text = "Emails gratuit (X)";
      this.checkBoxRecherche_FreeMail.UseVisualStyleBackColor = true;
      this.checkBoxRecherche_FreeMail.CheckedChanged += new EventHandler(this.checkBoxRecherche_FreeMail_CheckedChanged);
      // 
      // checkBoxRecherche_Email
      // 
      this.checkBoxRecherche_Email.AutoSize = true;
      this.checkBoxRecherche_Email.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBoxRecherche_Email.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBoxRecherche_Email.Location = new System.Drawing.Point(249, 117);
      this.checkBoxRecherche_Email.Name = "checkBoxRecherche_Email";
      this.checkBoxRecherche_Email.Size = new System.Drawing.Size(236, 19);
      this.checkBoxRecherche_Email.TabIndex = 12;
      this.checkBoxRecherche_Email.Text = "Thémes de recherche dans l'Email (X)";
      this.checkBoxRecherche_Email.UseVisualStyleBackColor = true;
      this.checkBoxRecherche_Email.CheckedChanged += new EventHandler(this.checkBoxRecherche_Email_CheckedChanged);
      // 
      // checkBoxRecherche_Url
      // 
      this.checkBoxRecherche_Url.AutoSize = true;
      this.checkBoxRecherche_Url.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBoxRecherche_Url.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBoxRecherche_Url.Location = new System.Drawing.Point(249, 95);
      this.checkBoxRecherche_Url.Name = "checkBoxRecherche_Url";
      this.checkBoxRecherche_Url.Size = new System.Drawing.Size(229, 19);
      this.checkBoxRecherche_Url.TabIndex = 11;
      this.checkBoxRecherche_Url.Text = "Thémes de recherche dans l'URL (X)";
      this.checkBoxRecherche_Url.UseVisualStyleBackColor = true;
      this.checkBoxRecherche_Url.CheckedChanged += new EventHandler(this.checkBoxRecherche_Url_CheckedChanged);
      // 
      // label_Preference_Filtrage
      // 
      this.label_Preference_Filtrage.BackColor = Color.FromArgb(230, 57, 34);
      this.label_Preference_Filtrage.Dock = DockStyle.Top;
      this.label_Preference_Filtrage.Font = new Font("Microsoft Sans Serif", 12f);
      this.label_Preference_Filtrage.ForeColor = Color.WhiteSmoke;
      this.label_Preference_Filtrage.Location = new System.Drawing.Point(0, 0);
      this.label_Preference_Filtrage.Name = "label_Preference_Filtrage";
      this.label_Preference_Filtrage.Size = new System.Drawing.Size(1070, 24);
      this.label_Preference_Filtrage.TabIndex = 10;
      this.label_Preference_Filtrage.Text = "Préférences de filtrage";
      this.label_Preference_Filtrage.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // button_Nouvelle_Recherche
      // 
      this.button_Nouvelle_Recherche.BackColor = Color.ForestGreen;
      this.button_Nouvelle_Recherche.Cursor = Cursors.Hand;
      this.button_Nouvelle_Recherche.FlatAppearance.BorderColor = Color.FromArgb(37, 39, 43);
      this.button_Nouvelle_Recherche.FlatStyle = FlatStyle.System;
      this.button_Nouvelle_Recherche.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.button_Nouvelle_Recherche.ForeColor = Color.WhiteSmoke;
      this.button_Nouvelle_Recherche.Location = new System.Drawing.Point(808, 122);
      this.button_Nouvelle_Recherche.Name = "button_Nouvelle_Recherche";
      this.button_Nouvelle_Recherche.Size = new System.Drawing.Size(220, 27);
      this.button_Nouvelle_Recherche.TabIndex = 9;
      this.button_Nouvelle_Recherche.Text = "Nouvelle recherche";
      this.button_Nouvelle_Recherche.UseVisualStyleBackColor = false;
      this.button_Nouvelle_Recherche.Click += new EventHandler(this.Nouvelle_Recherche);
      // 
      // button_Sauver_Recherche
      // 
      this.button_Sauver_Recherche.BackColor = Color.ForestGreen;
      this.button_Sauver_Recherche.Cursor = Cursors.Hand;
      this.button_Sauver_Recherche.FlatAppearance.BorderColor = Color.FromArgb(37, 39, 43);
      this.button_Sauver_Recherche.FlatStyle = FlatStyle.System;
      this.button_Sauver_Recherche.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.button_Sauver_Recherche.ForeColor = Color.WhiteSmoke;
      this.button_Sauver_Recherche.Location = new System.Drawing.Point(808, 87);
      this.button_Sauver_Recherche.Name = "button_Sauver_Recherche";
      this.button_Sauver_Recherche.Size = new System.Drawing.Size(220, 27);
      this.button_Sauver_Recherche.TabIndex = 8;
      this.button_Sauver_Recherche.Text = "Enregistrer la recherche";
      this.button_Sauver_Recherche.UseVisualStyleBackColor = false;
      this.button_Sauver_Recherche.Visible = false;
      this.button_Sauver_Recherche.Click += new EventHandler(this.EnregistrerListeToolStripMenuItem_Click);
      // 
      // button_Emailing
      // 
      this.button_Emailing.BackColor = Color.ForestGreen;
      this.button_Emailing.Cursor = Cursors.Hand;
      this.button_Emailing.FlatAppearance.BorderColor = Color.FromArgb(37, 39, 43);
      this.button_Emailing.FlatAppearance.MouseDownBackColor = Color.FromArgb(37, 39, 43);
      this.button_Emailing.FlatAppearance.MouseOverBackColor = Color.FromArgb(37, 39, 43);
      this.button_Emailing.FlatStyle = FlatStyle.System;
      this.button_Emailing.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.button_Emailing.ForeColor = Color.WhiteSmoke;
      this.button_Emailing.Location = new System.Drawing.Point(808, 53);
      this.button_Emailing.Name = "button_Emailing";
      this.button_Emailing.Size = new System.Drawing.Size(220, 27);
      this.button_Emailing.TabIndex = 7;
      this.button_Emailing.Text = "Lancer un eMailing";
      this.button_Emailing.UseVisualStyleBackColor = false;
      this.button_Emailing.Visible = false;
      this.button_Emailing.Click += new EventHandler(this.button_Lancer_Emailing);
      // 
      // label_Géolocalisation
      // 
      this.label_Géolocalisation.AutoSize = true;
      this.label_Géolocalisation.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Géolocalisation.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Géolocalisation.Location = new System.Drawing.Point(542, 43);
      this.label_Géolocalisation.Name = "label_Géolocalisation";
      this.label_Géolocalisation.Size = new System.Drawing.Size(80, 18);
      this.label_Géolocalisation.TabIndex = 6;
      this.label_Géolocalisation.Text = "Données:";
      // 
      // checkBox_Email_Phone
      // 
      this.checkBox_Email_Phone.AutoSize = true;
      this.checkBox_Email_Phone.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBox_Email_Phone.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBox_Email_Phone.Location = new System.Drawing.Point(547, 94);
      this.checkBox_Email_Phone.Name = "checkBox_Email_Phone";
      this.checkBox_Email_Phone.Size = new System.Drawing.Size(128, 19);
      this.checkBox_Email_Phone.TabIndex = 5;
      this.checkBox_Email_Phone.Text = "Avec téléphone (X)";
      this.checkBox_Email_Phone.UseVisualStyleBackColor = true;
      this.checkBox_Email_Phone.CheckedChanged += new EventHandler(this.checkBox_Email_Phone_CheckedChanged);
      // 
      // checkBox_Email_Lieu
      // 
      this.checkBox_Email_Lieu.AutoSize = true;
      this.checkBox_Email_Lieu.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBox_Email_Lieu.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBox_Email_Lieu.Location = new System.Drawing.Point(547, 72);
      this.checkBox_Email_Lieu.Name = "checkBox_Email_Lieu";
      this.checkBox_Email_Lieu.Size = new System.Drawing.Size(156, 19);
      this.checkBox_Email_Lieu.TabIndex = 4;
      this.checkBox_Email_Lieu.Text = "Avec géolocalisation (X)";
      this.checkBox_Email_Lieu.UseVisualStyleBackColor = true;
      this.checkBox_Email_Lieu.CheckedChanged += new EventHandler(this.checkBox_Email_Lieu_CheckedChanged);
      // 
      // label_Filtrage_Pertinance
      // 
      this.label_Filtrage_Pertinance.AutoSize = true;
      this.label_Filtrage_Pertinance.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Filtrage_Pertinance.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Filtrage_Pertinance.Location = new System.Drawing.Point(24, 43);
      this.label_Filtrage_Pertinance.Name = "label_Filtrage_Pertinance";
      this.label_Filtrage_Pertinance.Size = new System.Drawing.Size(152, 18);
      this.label_Filtrage_Pertinance.TabIndex = 3;
      this.label_Filtrage_Pertinance.Text = "Pertinance globale:";
      // 
      // checkBox_Email_Potentiel
      // 
      this.checkBox_Email_Potentiel.BackColor = Color.FromArgb(238, 244, 243);
      this.checkBox_Email_Potentiel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBox_Email_Potentiel.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBox_Email_Potentiel.Image = (Image)resources.GetObject("checkBox_Email_Potentiel.Image");
      this.checkBox_Email_Potentiel.Location = new System.Drawing.Point(27, 122);
      this.checkBox_Email_Potentiel.Name = "checkBox_Email_Potentiel";
      this.checkBox_Email_Potentiel.Size = new System.Drawing.Size(149, 28);
      this.checkBox_Email_Potentiel.TabIndex = 2;
      this.checkBox_Email_Potentiel.Text = "Probable (X)";
      this.checkBox_Email_Potentiel.TextAlign = ContentAlignment.MiddleCenter;
      this.checkBox_Email_Potentiel.UseVisualStyleBackColor = false;
      this.checkBox_Email_Potentiel.CheckedChanged += new EventHandler(this.checkBox_Filtrage_Basse_CheckedChanged);
      // 
      // checkBox_Filtrage_Moyenne
      // 
      this.checkBox_Filtrage_Moyenne.BackColor = Color.FromArgb(238, 244, 243);
      this.checkBox_Filtrage_Moyenne.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBox_Filtrage_Moyenne.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBox_Filtrage_Moyenne.Image = (Image)resources.GetObject("checkBox_Filtrage_Moyenne.Image");
      this.checkBox_Filtrage_Moyenne.Location = new System.Drawing.Point(27, 95);
      this.checkBox_Filtrage_Moyenne.Name = "checkBox_Filtrage_Moyenne";
      this.checkBox_Filtrage_Moyenne.Size = new System.Drawing.Size(149, 28);
      this.checkBox_Filtrage_Moyenne.TabIndex = 1;
      this.checkBox_Filtrage_Moyenne.Text = "Moyenne (X)";
      this.checkBox_Filtrage_Moyenne.TextAlign = ContentAlignment.MiddleCenter;
      this.checkBox_Filtrage_Moyenne.UseVisualStyleBackColor = false;
      this.checkBox_Filtrage_Moyenne.CheckedChanged += new EventHandler(this.checkBox_Filtrage_Moyenne_CheckedChanged);
      // 
      // checkBox_Filtrage_Haute
      // 
      this.checkBox_Filtrage_Haute.BackColor = Color.FromArgb(238, 244, 243);
      this.checkBox_Filtrage_Haute.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.checkBox_Filtrage_Haute.ForeColor = Color.FromArgb(20, 20, 20);
      this.checkBox_Filtrage_Haute.Image = (Image)resources.GetObject("checkBox_Filtrage_Haute.Image");
      this.checkBox_Filtrage_Haute.Location = new System.Drawing.Point(27, 68);
      this.checkBox_Filtrage_Haute.Name = "checkBox_Filtrage_Haute";
      this.checkBox_Filtrage_Haute.Size = new System.Drawing.Size(149, 28);
      this.checkBox_Filtrage_Haute.TabIndex = 0;
      this.checkBox_Filtrage_Haute.Text = "Haute (X)";
      this.checkBox_Filtrage_Haute.TextAlign = ContentAlignment.MiddleCenter;
      this.checkBox_Filtrage_Haute.UseVisualStyleBackColor = false;
      this.checkBox_Filtrage_Haute.CheckedChanged += new EventHandler(this.checkBox_Filtrage_Haute_CheckedChanged);
      // 
      // timerOuvertureListeEmail
      // 
      this.timerOuvertureListeEmail.Interval = 1000;
      this.timerOuvertureListeEmail.Tick += new EventHandler(this.timerOuvertureListeEmail_Tick);
      // 
      // timerOuvertureFichierEmail
      // 
      this.timerOuvertureFichierEmail.Interval = 1000;
      this.timerOuvertureFichierEmail.Tick += new EventHandler(this.timerOuvertureFichierEmail_Tick);
      // 
      // panel_Infos
      // 
      this.panel_Infos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.panel_Infos.BackColor = Color.FromArgb(243, 243, 243);
      this.panel_Infos.BorderStyle = BorderStyle.FixedSingle;
      this.panel_Infos.Controls.Add((Control)this.pictureBoxInternet);
      this.panel_Infos.Controls.Add((Control)this.labelSearchProgress);
      this.panel_Infos.Controls.Add((Control)this.panelLine1);
      this.panel_Infos.Controls.Add((Control)this.panelLine2);
      this.panel_Infos.Controls.Add((Control)this.buttonStop);
      this.panel_Infos.Controls.Add((Control)this.label_Email_Minute);
      this.panel_Infos.Controls.Add((Control)this.pictureBoxLogo);
      this.panel_Infos.Controls.Add((Control)this.label_Infos_Performance_Haute);
      this.panel_Infos.Controls.Add((Control)this.label_Site_Minute);
      this.panel_Infos.Controls.Add((Control)this.aGaugeSiteMinute);
      this.panel_Infos.Controls.Add((Control)this.label_Infos_Performance_Moyenne);
      this.panel_Infos.Controls.Add((Control)this.labelListViewEmail);
      this.panel_Infos.Controls.Add((Control)this.label_Infos_Url);
      this.panel_Infos.Controls.Add((Control)this.label_Info_Performance);
      this.panel_Infos.Controls.Add((Control)this.label_Infos_Email_Probable);
      this.panel_Infos.Controls.Add((Control)this.label_Email_Collect);
      this.panel_Infos.Controls.Add((Control)this.label_Email_Pertinance);
      this.panel_Infos.Controls.Add((Control)this.aGaugeEmailMinute);
      this.panel_Infos.Controls.Add((Control)this.label_Infos_Email_Site);
      this.panel_Infos.Location = new System.Drawing.Point(-1, 24);
      this.panel_Infos.Name = "panel_Infos";
      this.panel_Infos.Size = new System.Drawing.Size(197, 706);
      this.panel_Infos.TabIndex = 132;
      // 
      // pictureBoxInternet
      // 
      this.pictureBoxInternet.Image = (Image)resources.GetObject("pictureBoxInternet.Image");
      this.pictureBoxInternet.Location = new System.Drawing.Point(136, 574);
      this.pictureBoxInternet.Name = "pictureBoxInternet";
      this.pictureBoxInternet.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxInternet.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBoxInternet.TabIndex = 143;
      this.pictureBoxInternet.TabStop = false;
      this.pictureBoxInternet.Tag = (object)"1";
      // 
      // labelSearchProgress
      // 
      this.labelSearchProgress.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.labelSearchProgress.ForeColor = Color.FromArgb(253, 67, 38);
      this.labelSearchProgress.Location = new System.Drawing.Point(-1, 644);
      this.labelSearchProgress.Name = "labelSearchProgress";
      this.labelSearchProgress.Size = new System.Drawing.Size(196, 21);
      this.labelSearchProgress.TabIndex = 140;
      this.labelSearchProgress.Text = "Processando 0 %";
      this.labelSearchProgress.TextAlign = ContentAlignment.MiddleCenter;
      this.labelSearchProgress.Visible = false;
      // 
      // label_Email_Minute
      // 
      this.label_Email_Minute.BackColor = Color.FromArgb(243, 243, 243);
      this.label_Email_Minute.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Email_Minute.ForeColor = Color.FromArgb(64, 64, 64);
      this.label_Email_Minute.Location = new System.Drawing.Point(98, 173);
      this.label_Email_Minute.Name = "label_Email_Minute";
      this.label_Email_Minute.RightToLeft = RightToLeft.No;
      this.label_Email_Minute.Size = new System.Drawing.Size(98, 13);
      this.label_Email_Minute.TabIndex = 135;
      this.label_Email_Minute.Text = "Email / minute";
      this.label_Email_Minute.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // pictureBoxLogo
      // 
      this.pictureBoxLogo.Image = (Image)resources.GetObject("pictureBoxLogo.Image");
      this.pictureBoxLogo.Location = new System.Drawing.Point(0, 1);
      this.pictureBoxLogo.Name = "pictureBoxLogo";
      this.pictureBoxLogo.Size = new System.Drawing.Size(196, 41);
      this.pictureBoxLogo.TabIndex = 19;
      this.pictureBoxLogo.TabStop = false;
      // 
      // label_Site_Minute
      // 
      this.label_Site_Minute.BackColor = Color.FromArgb(243, 243, 243);
      this.label_Site_Minute.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label_Site_Minute.ForeColor = Color.FromArgb(64, 64, 64);
      this.label_Site_Minute.Location = new System.Drawing.Point(98, 331);
      this.label_Site_Minute.Name = "label_Site_Minute";
      this.label_Site_Minute.Size = new System.Drawing.Size(98, 13);
      this.label_Site_Minute.TabIndex = 136;
      this.label_Site_Minute.Text = "Sites / minute";
      this.label_Site_Minute.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // aGaugeSiteMinute
      // 
      this.aGaugeSiteMinute.BackColor = Color.FromArgb(243, 243, 243);
      this.aGaugeSiteMinute.BaseArcColor = Color.FromArgb(230, 57, 34);
      this.aGaugeSiteMinute.BaseArcRadius = 30;
      this.aGaugeSiteMinute.BaseArcStart = 110;
      this.aGaugeSiteMinute.BaseArcSweep = 270;
      this.aGaugeSiteMinute.BaseArcWidth = 3;
      this.aGaugeSiteMinute.Center = new System.Drawing.Point(98, 80);
      this.aGaugeSiteMinute.Font = new Font("Segoe UI", 9f);
      this.aGaugeSiteMinute.Location = new System.Drawing.Point(-2, 196);
      this.aGaugeSiteMinute.MaxValue = 500f;
      this.aGaugeSiteMinute.MinValue = 0f;
      this.aGaugeSiteMinute.Name = "aGaugeSiteMinute";
      this.aGaugeSiteMinute.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
      this.aGaugeSiteMinute.NeedleColor2 = Color.DimGray;
      this.aGaugeSiteMinute.NeedleRadius = 40;
      this.aGaugeSiteMinute.NeedleType = System.Windows.Forms.NeedleType.Simple;
      this.aGaugeSiteMinute.NeedleWidth = 3;
      this.aGaugeSiteMinute.ScaleLinesInterColor = Color.Black;
      this.aGaugeSiteMinute.ScaleLinesInterInnerRadius = 60;
      this.aGaugeSiteMinute.ScaleLinesInterOuterRadius = 70;
      this.aGaugeSiteMinute.ScaleLinesInterWidth = 1;
      this.aGaugeSiteMinute.ScaleLinesMajorColor = Color.FromArgb(80, 80, 80);
      this.aGaugeSiteMinute.ScaleLinesMajorInnerRadius = 60;
      this.aGaugeSiteMinute.ScaleLinesMajorOuterRadius = 70;
      this.aGaugeSiteMinute.ScaleLinesMajorStepValue = 100f;
      this.aGaugeSiteMinute.ScaleLinesMajorWidth = 5;
      this.aGaugeSiteMinute.ScaleLinesMinorColor = Color.Gray;
      this.aGaugeSiteMinute.ScaleLinesMinorInnerRadius = 60;
      this.aGaugeSiteMinute.ScaleLinesMinorOuterRadius = 70;
      this.aGaugeSiteMinute.ScaleLinesMinorTicks = 5;
      this.aGaugeSiteMinute.ScaleLinesMinorWidth = 1;
      this.aGaugeSiteMinute.ScaleNumbersColor = Color.FromArgb(40, 40, 40);
      this.aGaugeSiteMinute.ScaleNumbersFormat = null;
      this.aGaugeSiteMinute.ScaleNumbersRadius = 45;
      this.aGaugeSiteMinute.ScaleNumbersRotation = 0;
      this.aGaugeSiteMinute.ScaleNumbersStartScaleLine = 0;
      this.aGaugeSiteMinute.ScaleNumbersStepScaleLines = 1;
      this.aGaugeSiteMinute.Size = new System.Drawing.Size(196, 154);
      this.aGaugeSiteMinute.TabIndex = 135;
      this.aGaugeSiteMinute.Value = 0f;
      // 
      // aGaugeEmailMinute
      // 
      this.aGaugeEmailMinute.BackColor = Color.FromArgb(243, 243, 243);
      this.aGaugeEmailMinute.BaseArcColor = Color.FromArgb(230, 57, 34);
      this.aGaugeEmailMinute.BaseArcRadius = 30;
      this.aGaugeEmailMinute.BaseArcStart = 110;
      this.aGaugeEmailMinute.BaseArcSweep = 270;
      this.aGaugeEmailMinute.BaseArcWidth = 3;
      this.aGaugeEmailMinute.Center = new System.Drawing.Point(98, 80);
      this.aGaugeEmailMinute.Font = new Font("Microsoft Sans Serif", 8.25f);
      this.aGaugeEmailMinute.Location = new System.Drawing.Point(-1, 38);
      this.aGaugeEmailMinute.MaxValue = 200f;
      this.aGaugeEmailMinute.MinValue = 0f;
      this.aGaugeEmailMinute.Name = "aGaugeEmailMinute";
      this.aGaugeEmailMinute.NeedleColor1 = System.Windows.Forms.AGaugeNeedleColor.Gray;
      this.aGaugeEmailMinute.NeedleColor2 = Color.DimGray;
      this.aGaugeEmailMinute.NeedleRadius = 40;
      this.aGaugeEmailMinute.NeedleType = System.Windows.Forms.NeedleType.Simple;
      this.aGaugeEmailMinute.NeedleWidth = 3;
      this.aGaugeEmailMinute.ScaleLinesInterColor = Color.Black;
      this.aGaugeEmailMinute.ScaleLinesInterInnerRadius = 60;
      this.aGaugeEmailMinute.ScaleLinesInterOuterRadius = 70;
      this.aGaugeEmailMinute.ScaleLinesInterWidth = 1;
      this.aGaugeEmailMinute.ScaleLinesMajorColor = Color.FromArgb(80, 80, 80);
      this.aGaugeEmailMinute.ScaleLinesMajorInnerRadius = 60;
      this.aGaugeEmailMinute.ScaleLinesMajorOuterRadius = 70;
      this.aGaugeEmailMinute.ScaleLinesMajorStepValue = 40f;
      this.aGaugeEmailMinute.ScaleLinesMajorWidth = 5;
      this.aGaugeEmailMinute.ScaleLinesMinorColor = Color.Gray;
      this.aGaugeEmailMinute.ScaleLinesMinorInnerRadius = 60;
      this.aGaugeEmailMinute.ScaleLinesMinorOuterRadius = 70;
      this.aGaugeEmailMinute.ScaleLinesMinorTicks = 5;
      this.aGaugeEmailMinute.ScaleLinesMinorWidth = 1;
      this.aGaugeEmailMinute.ScaleNumbersColor = Color.FromArgb(40, 40, 40);
      this.aGaugeEmailMinute.ScaleNumbersFormat = null;
      this.aGaugeEmailMinute.ScaleNumbersRadius = 48;
      this.aGaugeEmailMinute.ScaleNumbersRotation = 0;
      this.aGaugeEmailMinute.ScaleNumbersStartScaleLine = 0;
      this.aGaugeEmailMinute.ScaleNumbersStepScaleLines = 1;
      this.aGaugeEmailMinute.Size = new System.Drawing.Size(196, 156);
      this.aGaugeEmailMinute.TabIndex = 134;
      this.aGaugeEmailMinute.Text = "aGauge2";
      this.aGaugeEmailMinute.Value = 0f;
      // 
      // MenuStrip
      // 
      this.MenuStrip.BackColor = Color.FromArgb(37, 39, 43);
      this.MenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.MenuStrip.Items.AddRange(new ToolStripItem[] {
        this.FichierToolStripMenuItem,
        this.MaillingToolStripMenuItem,
        this.ToolStripMenuItemLicence,
        this.quitterToolStripMenuItemExit,
        this.ViewLicenceToolStripMenuItem,
        this.buyLink,
        this.COMPRARToolStripMenuItem});
      this.MenuStrip.Location = new System.Drawing.Point(0, 0);
      this.MenuStrip.Name = "MenuStrip";
      this.MenuStrip.Size = new System.Drawing.Size(1264, 24);
      this.MenuStrip.TabIndex = 14;
      this.MenuStrip.Text = "MenuStrip";
      this.MenuStrip.EnabledChanged += new EventHandler(this.MenuStrip_EnabledChanged);
      // 
      // ToolStripMenuItemLicence
      // 
      this.ToolStripMenuItemLicence.ForeColor = Color.Gainsboro;
      this.ToolStripMenuItemLicence.Name = "ToolStripMenuItemLicence";
      this.ToolStripMenuItemLicence.Size = new System.Drawing.Size(67, 20);
      this.ToolStripMenuItemLicence.Text = "LICENÇA";
      this.ToolStripMenuItemLicence.Visible = false;
      this.ToolStripMenuItemLicence.Click += new EventHandler(this.licenceToolStripMenuItem_Click);
      // 
      // COMPRARToolStripMenuItem
      // 
      this.COMPRARToolStripMenuItem.BackColor = Color.FromArgb(37, 39, 43);
      this.COMPRARToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.COMPRARToolStripMenuItem.ForeColor = Color.White;
      this.COMPRARToolStripMenuItem.Name = "COMPRARToolStripMenuItem";
      this.COMPRARToolStripMenuItem.RightToLeft = RightToLeft.No;
      this.COMPRARToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
      this.COMPRARToolStripMenuItem.Text = "PLANOS";
      this.COMPRARToolStripMenuItem.Click += new EventHandler(this.COMPRARToolStripMenuItem_Click);
      // 
      // LISTVIEW_EMAIL
      // 
      this.LISTVIEW_EMAIL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.LISTVIEW_EMAIL.BackColor = Color.White;
      this.LISTVIEW_EMAIL.BorderStyle = BorderStyle.None;
      this.LISTVIEW_EMAIL.CheckBoxes = BetterListViewCheckBoxes.TwoState;
      this.LISTVIEW_EMAIL.ColumnReorderMode = BetterListViewColumnReorderMode.DragOrder | BetterListViewColumnReorderMode.DragSwap;
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader1);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader2);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader3);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader4);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader5);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader6);
      this.LISTVIEW_EMAIL.Columns.Add(this.betterListViewColumnHeader7);
      this.LISTVIEW_EMAIL.ContextMenuStrip = this.contextMenuStripListMail;
      this.LISTVIEW_EMAIL.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.LISTVIEW_EMAIL.HeaderStyle = BetterListViewHeaderStyle.Sortable;
      this.LISTVIEW_EMAIL.HideSelectionMode = BetterListViewHideSelectionMode.KeepVisible;
      this.LISTVIEW_EMAIL.ImageListColumns = this.imageListIcon;
      this.LISTVIEW_EMAIL.Location = new System.Drawing.Point(196, 48);
      this.LISTVIEW_EMAIL.Name = "LISTVIEW_EMAIL";
      this.LISTVIEW_EMAIL.ShowGroups = true;
      this.LISTVIEW_EMAIL.Size = new System.Drawing.Size(1068, 659);
      this.LISTVIEW_EMAIL.TabIndex = 133;
      this.LISTVIEW_EMAIL.ItemChecked += new BetterListViewItemCheckedEventHandler(this.betterListView_ItemChecked);
      this.LISTVIEW_EMAIL.DoubleClick += new EventHandler(this.LISTE_EMAIL_DoubleClick);
      // 
      // betterListViewColumnHeader1
      // 
      this.betterListViewColumnHeader1.ForeColor = SystemColors.ControlText;
      this.betterListViewColumnHeader1.ImageIndex = 0;
      this.betterListViewColumnHeader1.Name = "betterListViewColumnHeader1";
      this.betterListViewColumnHeader1.Text = "Email";
      this.betterListViewColumnHeader1.Width = 282;
      // 
      // betterListViewColumnHeader2
      // 
      this.betterListViewColumnHeader2.ImageIndex = 1;
      this.betterListViewColumnHeader2.Name = "betterListViewColumnHeader2";
      this.betterListViewColumnHeader2.Text = "Etat";
      this.betterListViewColumnHeader2.Width = 152;
      // 
      // betterListViewColumnHeader3
      // 
      this.betterListViewColumnHeader3.ImageIndex = 2;
      this.betterListViewColumnHeader3.Name = "betterListViewColumnHeader3";
      this.betterListViewColumnHeader3.Text = "Ville";
      this.betterListViewColumnHeader3.Width = 117;
      // 
      // betterListViewColumnHeader4
      // 
      this.betterListViewColumnHeader4.ImageIndex = 3;
      this.betterListViewColumnHeader4.Name = "betterListViewColumnHeader4";
      this.betterListViewColumnHeader4.Text = "Code postale";
      this.betterListViewColumnHeader4.Width = 90;
      // 
      // betterListViewColumnHeader5
      // 
      this.betterListViewColumnHeader5.ImageIndex = 4;
      this.betterListViewColumnHeader5.Name = "betterListViewColumnHeader5";
      this.betterListViewColumnHeader5.Text = "Téléphone";
      this.betterListViewColumnHeader5.Width = 120;
      // 
      // betterListViewColumnHeader6
      // 
      this.betterListViewColumnHeader6.ImageIndex = 4;
      this.betterListViewColumnHeader6.Name = "betterListViewColumnHeader6";
      this.betterListViewColumnHeader6.Text = "Mobile";
      this.betterListViewColumnHeader6.Width = 135;
      // 
      // betterListViewColumnHeader7
      // 
      this.betterListViewColumnHeader7.ImageIndex = 5;
      this.betterListViewColumnHeader7.Name = "betterListViewColumnHeader7";
      this.betterListViewColumnHeader7.Text = "Site source";
      this.betterListViewColumnHeader7.Width = 330;
      // 
      // imageListIcon
      // 
      this.imageListIcon.ImageStream = (ImageListStreamer)resources.GetObject("imageListIcon.ImageStream");
      this.imageListIcon.TransparentColor = Color.Transparent;
      this.imageListIcon.Images.SetKeyName(0, "11.png");
      this.imageListIcon.Images.SetKeyName(1, "world.png");
      this.imageListIcon.Images.SetKeyName(2, "home.png");
      this.imageListIcon.Images.SetKeyName(3, "cep.png");
      this.imageListIcon.Images.SetKeyName(4, "tel.png");
      this.imageListIcon.Images.SetKeyName(5, "sites.png");
      // 
      // timerEmailList
      // 
      this.timerEmailList.Tick += new EventHandler(this.timerEmailList_Tick);
      // 
      // panelDecoListView
      // 
      this.panelDecoListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panelDecoListView.BackColor = Color.FromArgb(230, 57, 34);
      this.panelDecoListView.Location = new System.Drawing.Point(195, 25);
      this.panelDecoListView.Name = "panelDecoListView";
      this.panelDecoListView.Size = new System.Drawing.Size(1068, 23);
      this.panelDecoListView.TabIndex = 135;
      // 
      // labelWaiting
      // 
      this.labelWaiting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.labelWaiting.BackColor = Color.White;
      this.labelWaiting.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.labelWaiting.ForeColor = Color.FromArgb(253, 67, 38);
      this.labelWaiting.Location = new System.Drawing.Point(204, 413);
      this.labelWaiting.Name = "labelWaiting";
      this.labelWaiting.Size = new System.Drawing.Size(1048, 28);
      this.labelWaiting.TabIndex = 141;
      this.labelWaiting.Text = "Initialisation de la recherche...";
      this.labelWaiting.TextAlign = ContentAlignment.MiddleCenter;
      this.labelWaiting.Visible = false;
      // 
      // label_Initialisation_Moteur
      // 
      this.label_Initialisation_Moteur.AutoSize = true;
      this.label_Initialisation_Moteur.BackColor = Color.White;
      this.label_Initialisation_Moteur.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label_Initialisation_Moteur.ForeColor = Color.FromArgb(37, 39, 43);
      this.label_Initialisation_Moteur.Location = new System.Drawing.Point(203, 103);
      this.label_Initialisation_Moteur.Name = "label_Initialisation_Moteur";
      this.label_Initialisation_Moteur.Size = new System.Drawing.Size(282, 16);
      this.label_Initialisation_Moteur.TabIndex = 20;
      this.label_Initialisation_Moteur.Text = "A sua pesquisa está sendo inicializada.";
      this.label_Initialisation_Moteur.Visible = false;
      // 
      // timerRechercheDemo
      // 
      this.timerRechercheDemo.Interval = 200;
      this.timerRechercheDemo.Tick += new EventHandler(this.timerRechercheDemo_Tick);
      // 
      // toolStripStatusLabelRecherche
      // 
      this.toolStripStatusLabelRecherche.Name = "toolStripStatusLabelRecherche";
      this.toolStripStatusLabelRecherche.Size = new System.Drawing.Size(0, 17);
      this.toolStripStatusLabelRecherche.VisibleChanged += new EventHandler(this.toolStripStatusLabelRecherche_VisibleChanged);
      // 
      // statusStrip
      // 
      this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.statusStrip.Items.AddRange(new ToolStripItem[] {
        this.toolStripStatusLabelEspace,
        this.toolStripStatusLabelRecherche,
        this.toolStripStatusLabelSeparator,
        this.toolStripStatusLabelURL});
      this.statusStrip.Location = new System.Drawing.Point(0, 707);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.RenderMode = ToolStripRenderMode.Professional;
      this.statusStrip.RightToLeft = RightToLeft.No;
      this.statusStrip.Size = new System.Drawing.Size(1264, 22);
      this.statusStrip.TabIndex = 131;
      // 
      // toolStripStatusLabelEspace
      // 
      this.toolStripStatusLabelEspace.Name = "toolStripStatusLabelEspace";
      this.toolStripStatusLabelEspace.Size = new System.Drawing.Size(196, 17);
      this.toolStripStatusLabelEspace.Text = "...............................................                ";
      // 
      // toolStripStatusLabelSeparator
      // 
      this.toolStripStatusLabelSeparator.Name = "toolStripStatusLabelSeparator";
      this.toolStripStatusLabelSeparator.Size = new System.Drawing.Size(10, 17);
      this.toolStripStatusLabelSeparator.Text = "|";
      this.toolStripStatusLabelSeparator.Visible = false;
      // 
      // toolStripStatusLabelURL
      // 
      this.toolStripStatusLabelURL.AutoSize = false;
      this.toolStripStatusLabelURL.Image = (Image)resources.GetObject("toolStripStatusLabelURL.Image");
      this.toolStripStatusLabelURL.ImageAlign = ContentAlignment.MiddleLeft;
      this.toolStripStatusLabelURL.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripStatusLabelURL.Name = "toolStripStatusLabelURL";
      this.toolStripStatusLabelURL.Size = new System.Drawing.Size(700, 17);
      this.toolStripStatusLabelURL.Visible = false;
      this.toolStripStatusLabelURL.VisibleChanged += new EventHandler(this.toolStripStatusLabelURL_VisibleChanged);
      // 
      // timerDemoCacheEmail
      // 
      this.timerDemoCacheEmail.Interval = 1000;
      this.timerDemoCacheEmail.Tick += new EventHandler(this.timerDemoCacheEmail_Tick);
      // 
      // timerDemoFin
      // 
      this.timerDemoFin.Interval = 1000;
      this.timerDemoFin.Tick += new EventHandler(this.timerDemoFin_Tick);
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(37, 39, 43);
      this.ClientSize = new System.Drawing.Size(1264, 729);
      this.Controls.Add((Control)this.panel_Infos);
      this.Controls.Add((Control)this.panel_Filtrage);
      this.Controls.Add((Control)this.label_Initialisation_Moteur);
      this.Controls.Add((Control)this.statusStrip);
      this.Controls.Add((Control)this.panelEngine);
      this.Controls.Add((Control)this.LISTVIEW_EMAIL);
      this.Controls.Add((Control)this.labelWaiting);
      this.Controls.Add((Control)this.panelDecoListView);
      this.Controls.Add((Control)this.MenuStrip);
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.MainMenuStrip = this.MenuStrip;
      this.Name = "FormMain";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "mileto";
      this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
      this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
      this.Load += new EventHandler(this.FormMain_Load);
      this.Shown += new EventHandler(this.FormMain_Shown);
      this.SizeChanged += new EventHandler(this.FormMain_SizeChanged);
      this.Resize += new EventHandler(this.FormMain_Resize);
      this.contextMenuStripListMail.ResumeLayout(false);
      this.panelEngine.ResumeLayout(false);
      this.panelEngine.PerformLayout();
      this.panelCPU.ResumeLayout(false);
      this.panelCPU.PerformLayout();
      this.panel_Filtrage.ResumeLayout(false);
      this.panel_Filtrage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
      this.panel_Infos.ResumeLayout(false);
      this.panel_Infos.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxInternet).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxLogo).EndInit();
      this.MenuStrip.ResumeLayout(false);
      this.MenuStrip.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.LISTVIEW_EMAIL).EndInit();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
