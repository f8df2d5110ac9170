/*
 * Runs the main window's startup, display and shutdown around the email result list. Load shows
 * the splash modally, and a one-second timer closes it after three ticks. It then sizes the last
 * list column and adds the four relevance groups. Shown restores the saved window state, checks
 * the licence online and falls back to demo mode, starts the demo timers, and offers to reload a
 * leftover backup list. WINDOWS_STATE keeps the last state that was not minimized so
 * FORMULAIRE_VISIBLE can restore the window before a modal end-of-demo dialog, and
 * Program.bApplicationExit lets the demo countdown close the form without the quit confirmation.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Org.Mentalis.Files;
using ComponentOwl.BetterListView;

using System.Net.Mail;


namespace mileto
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		// Moteur de recherche
		private MoteurRecherche							MoteurRecherche;				// Gère le moteur d'acquisition proprement dis
		public bool										StopMoteurRecherche = false;	// Permet de stoper le moteur de recherche 

		private FormSplashScreen						FormSplash = null;

		/// <summary>
		/// Counts ticks of timerFormulaireOuverture while the splash is open; the splash closes
		/// when this reaches iTickSplachMax, so with the 1000 ms interval set in AfficheSpashScreen
		/// it stays about three seconds.
		/// </summary>
		private int 									iTickSplachRouteur = 0;
		private int 									iTickSplachMax = 3;

		/// <summary>
		/// Holds the form's Top as read at the start of FormMain_Load; AfficheSpashScreen writes it
		/// back after hiding the form.
		/// </summary>
		private int										iCentreInterface = 0;			// Le centre de l'interface graphique
		private bool									checkBoxUdpate = false;

		/// <summary>
		/// Vertical position of LISTVIEW_EMAIL, recorded once during FormMain_Load.
		/// </summary>
		private int										ListViewEmailTop = 0;

		/// <summary>
		/// Created here rather than by the designer; its Tick handler is attached in
		/// AfficheSpashScreen, which also starts it.
		/// </summary>
		private System.Windows.Forms.Timer timerFormulaireOuverture = new System.Windows.Forms.Timer();

		// Décoration
		public BetterListViewGroup										BetterListViewGroupHight;
		/// <summary>
		/// The four relevance groups get a gray text colour and a name in FormMain_Load and are
		/// then added to LISTVIEW_EMAIL in the order High, Medium, Maybe, Spam.
		/// </summary>
		public BetterListViewGroup										BetterListViewGroupMedium;
		public BetterListViewGroup										BetterListViewGroupMaybe;
		public BetterListViewGroup										BetterListViewGroupSpam;
		
		private StringCollection										sCollectionFreeMail = new StringCollection();			// Email gratuit
		public StringCollection											EMail_Ajout_Manuel = new StringCollection();			// Ajoute les emails manuellement

		// Les informations generales du moteur de recherche
		public int 														Info_Email_Total;
		public int 														Info_Pertinence_Haute;
		private int														Info_Pertinence_Moyenne;
		private int														Info_Pertinence_Probable;

		public string													Pertinence_Haute = "";
		public string													Pertinence_Moyenne = "";
		public string													Email_Probable = "";
		public string													Performance_Site = "";
		public string													Performance_Email = "";
		public string													SearchProgress = "";
		
		// Collection de listView pour la collection des emails
		public BetterListViewItemCollection								BetterListViewItemCollection = new BetterListViewItemCollection();

		private string													BetterListViewGroupHightName = "";
		private string													BetterListViewGroupMediumName = "";
		private string													BetterListViewGroupMaybeName = "";

		private DataManager.DBmanager					Database = new DataManager.DBmanager();

		/// <summary>
		/// Last non-minimized window state as the string from FormWindowState.ToString(), so
		/// "Normal" or "Maximized"; FORMULAIRE_VISIBLE compares against these exact strings, and
		/// the value stays empty until FormMain_Shown sets it.
		/// </summary>
		private string									WINDOWS_STATE = "";
		private bool									timerEmailListEnabled = false;

		private bool									DataBaseOpen = false;

		private bool 									ExportListEnabled = false;					// Permet d'activer ou non le timer d'export email
		private bool									ExportListSelection = false;				// Permet de savoir si l'on exporte le résultat ou la sélection
		/// <summary>
		/// Re-entrancy flag for Affiche_URL: true while a call is updating the status label, so a
		/// nested call made from its DoEvents is dropped.
		/// </summary>
		public bool										AFFICHE_URL_STRIP = false;

		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.ToolStripMenuItem ViewLicenceToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem MaillingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripListMail;
		private System.Windows.Forms.ToolStripMenuItem MailToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem historiqueToolStripMenuItem;
		private System.Windows.Forms.TextBox textBoxFocus;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreationeMail;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBlackList;
		private System.Windows.Forms.ToolStripMenuItem inverserToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialogImporter;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogImporter;
		private System.Windows.Forms.ToolStripMenuItem sélectionnerToutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripMenuItem supprimerLaSéléctionToolStripMenuItem;
		public System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ouvrirUneListeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem importerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ImportFichiertoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ImportRepertoireToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNavigateur;
		private System.Windows.Forms.ToolStripMenuItem licenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AProposToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem langueToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLanguage;
		private System.Windows.Forms.WebBrowser webBrowserDemo;
		private System.Windows.Forms.ToolStripMenuItem buyLink;
		public System.Windows.Forms.ListBox listBox_Bing_Requette_Moteur;
		public System.Windows.Forms.ListBox listBox_Yahoo_Requette_Moteur;
		public System.Windows.Forms.ListBox listBox_Google_Requette_Moteur;
		public System.Windows.Forms.Label labelMotCleCompteurBing;
		public System.Windows.Forms.Label labelMotCleCompteurYahoo;
		public System.Windows.Forms.Label labelMotCleCompteurGoogle;
		private System.Windows.Forms.Label labelBing;
		private System.Windows.Forms.Label labelYahoo;
		private System.Windows.Forms.Label labelGoogle;
		public System.Windows.Forms.ListBox listBoxMotCleBing;
		public System.Windows.Forms.ListBox listBoxMotCleYahoo;
		public System.Windows.Forms.ListBox listBoxMotCleGoogle;
		private System.Windows.Forms.Label labelMotCle;
		public System.Windows.Forms.ListBox listBoxMotCle;
		public System.Windows.Forms.Label labelUrlNbrAnalyseCompteur;
		public System.Windows.Forms.ListBox listBoxUrlRechercheBing;
		private System.Windows.Forms.Label labelUrlNbrAnalyse;
		public System.Windows.Forms.Label labelListViewEmail;
		private System.Windows.Forms.Label labelProcessUrlPertinante;
		public System.Windows.Forms.Label labelYahooNbr;
		public System.Windows.Forms.Label labelBingNbr;
		public System.Windows.Forms.Label labelGoogleNbr;
		public System.Windows.Forms.Panel panelYahoo;
		public System.Windows.Forms.Panel panelBing;
		public System.Windows.Forms.Panel panelGoogle;
		public System.Windows.Forms.Panel panelRechercheEmail10;
		public System.Windows.Forms.Panel panelRechercheEmail9;
		public System.Windows.Forms.Panel panelRechercheEmail8;
		public System.Windows.Forms.Panel panelRechercheEmail7;
		public System.Windows.Forms.Panel panelRechercheEmail6;
		public System.Windows.Forms.Panel panelRechercheEmail5;
		public System.Windows.Forms.Panel panelRechercheEmail4;
		public System.Windows.Forms.Panel panelRechercheEmail3;
		public System.Windows.Forms.Panel panelRechercheEmail2;
		public System.Windows.Forms.Panel panelRechercheEmail1;
		private System.Windows.Forms.Label labelEmailInterval;
		public System.Windows.Forms.Label labelTimerIntervalEmail;
		public System.Windows.Forms.Label labelEmailBusy;
		private System.Windows.Forms.Timer timerInfos;
		private System.Windows.Forms.Panel panelLine;
		private System.Windows.Forms.Panel panelLine2;
		private System.Windows.Forms.Panel panelLine1;
		private System.Windows.Forms.Label label_Email_Collect;
		private System.Windows.Forms.Label label_Email_Pertinance;
		public System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Label label_Info_Performance;
		public System.Windows.Forms.Label label_Infos_Performance_Haute;
		public System.Windows.Forms.Label label_Infos_Performance_Moyenne;
		public System.Windows.Forms.Label label_Infos_Email_Probable;
		public System.Windows.Forms.Label label_Infos_Url;
		public System.Windows.Forms.Label label_Infos_Email_Site;
		private System.Windows.Forms.Panel panel_Filtrage;
		private System.Windows.Forms.CheckBox checkBoxRecherche_Email;
		private System.Windows.Forms.CheckBox checkBoxRecherche_Url;
		private System.Windows.Forms.Button button_Nouvelle_Recherche;
		private System.Windows.Forms.Button button_Sauver_Recherche;
		private System.Windows.Forms.Button button_Emailing;
		private System.Windows.Forms.Label label_Géolocalisation;
		private System.Windows.Forms.CheckBox checkBox_Email_Phone;
		private System.Windows.Forms.CheckBox checkBox_Email_Lieu;
		private System.Windows.Forms.Label label_Filtrage_Pertinance;
		private System.Windows.Forms.CheckBox checkBox_Email_Potentiel;
		private System.Windows.Forms.CheckBox checkBox_Filtrage_Moyenne;
		private System.Windows.Forms.CheckBox checkBox_Filtrage_Haute;
		private System.Windows.Forms.CheckBox checkBoxRecherche_FreeMail;
		private System.Windows.Forms.ToolStripMenuItem rechercheToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItemExit;
		private System.Windows.Forms.Timer timerOuvertureListeEmail;
		private System.Windows.Forms.Timer timerOuvertureFichierEmail;
		private System.Windows.Forms.ToolStripMenuItem exclureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectionnerToolStripMenuItem;
		private System.Windows.Forms.TextBox textBoxFiltre;
		private System.Windows.Forms.Label label_Filtre_Intelligent;
		private System.Windows.Forms.Label label_Filtre;
		private System.Windows.Forms.ToolStripMenuItem enregistrerLeRechercheToolStripMenuItem;
		private System.Windows.Forms.Label label_Site_Minute;
		private System.Windows.Forms.Label label_Email_Minute;
		private System.Windows.Forms.ToolStripMenuItem ajouterDesEmailsManuellementToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem lancerUnEmailingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem voirLeSiteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeleteURLToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		public System.Windows.Forms.Panel panelEngine;
		public System.Windows.Forms.ListBox listBoxMotCleRecherche;
		private System.Windows.Forms.Label labelLabelMotCleRecherche;
		public System.Windows.Forms.ListBox listBox_UrlPotentiel;
		private System.Windows.Forms.Label labelUrlPotentiel;
		private System.Windows.Forms.Button btnCloseControlPanel;
		public System.Windows.Forms.ListBox listBoxUrlRechercheYahoo;
		public System.Windows.Forms.ListBox listBoxUrlRechercheGoogle;
		public System.Windows.Forms.ListBox listBox_EmailAttente;
		private System.Windows.Forms.Label labelEmailAttente;
		public System.Windows.Forms.ListBox listBox_UrlBlackList;
		private System.Windows.Forms.Label label1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader5;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader6;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader betterListViewColumnHeader7;
		public ComponentOwl.BetterListView.BetterListView LISTVIEW_EMAIL;
		private System.Windows.Forms.Timer timerEmailList;
		private System.Windows.Forms.Panel panelDecoListView;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.ImageList imageListIcon;
		private System.Windows.Forms.Button buttonFiltre;
		public System.Windows.Forms.Label labelSearchProgress;
		public System.Windows.Forms.Label labelWaiting;
		public System.Windows.Forms.Panel panelCPU;
		private System.Windows.Forms.Label labelCPU;
		private System.Windows.Forms.ToolStripMenuItem supprimerLesFiltresToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_Excluir;
		private System.Windows.Forms.ToolStripMenuItem deselecionarTudoToolStripMenuItem;
		public System.Windows.Forms.Label label_Initialisation_Moteur;
		private System.Windows.Forms.Label labelInfo;
		public System.Windows.Forms.Panel panelRechercheEmail21;
		public System.Windows.Forms.Panel panelRechercheEmail30;
		public System.Windows.Forms.Panel panelRechercheEmail29;
		public System.Windows.Forms.Panel panelRechercheEmail28;
		public System.Windows.Forms.Panel panelRechercheEmail27;
		public System.Windows.Forms.Panel panelRechercheEmail26;
		public System.Windows.Forms.Panel panelRechercheEmail25;
		public System.Windows.Forms.Panel panelRechercheEmail24;
		public System.Windows.Forms.Panel panelRechercheEmail22;
		public System.Windows.Forms.Panel panelRechercheEmail23;
		public System.Windows.Forms.Panel panelRechercheEmail11;
		public System.Windows.Forms.Panel panelRechercheEmail20;
		public System.Windows.Forms.Panel panelRechercheEmail19;
		public System.Windows.Forms.Panel panelRechercheEmail18;
		public System.Windows.Forms.Panel panelRechercheEmail17;
		public System.Windows.Forms.Panel panelRechercheEmail16;
		public System.Windows.Forms.Panel panelRechercheEmail15;
		public System.Windows.Forms.Panel panelRechercheEmail14;
		public System.Windows.Forms.Panel panelRechercheEmail12;
		public System.Windows.Forms.Panel panelRechercheEmail13;
		public System.Windows.Forms.AGauge aGaugeEmailMinute;
		private System.Windows.Forms.ToolStripMenuItem COMPRARToolStripMenuItem;
		private System.Windows.Forms.Timer timerRechercheDemo;
		public System.Windows.Forms.Panel panel_Infos;
		public System.Windows.Forms.Label label_Preference_Filtrage;
		public MenuStrip MenuStrip;
		public ToolStripStatusLabel toolStripStatusLabelRecherche;
		public StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabelEspace;
		private Panel panelLineFiltre;
		private System.Windows.Forms.Timer timerDemoCacheEmail;
		private System.Windows.Forms.Timer timerDemoFin;
		public System.Windows.Forms.AGauge aGaugeSiteMinute;
		private ToolStripMenuItem TeamViewerToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusLabelSeparator;
		public ToolStripStatusLabel toolStripStatusLabelURL;
		private ToolStripMenuItem ToolStripMenuItemLicence;
		public PictureBox pictureBoxInternet;
		public PictureBox pictureBox1;
		
		
		/// <summary>
		/// Visual styles are enabled before InitializeComponent so the controls it creates are
		/// drawn with them.
		/// </summary>
		public FormMain()
		{
			// Activation des styles visuels
			System.Windows.Forms.Application.EnableVisualStyles();

			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		#region Function FormMain_Load()
		private void FormMain_Load(object sender, EventArgs e)
		{
			// Top must be read before AfficheSpashScreen hides the form, because that method puts
			// the form back at this position.
			iCentreInterface = this.Top;

			// Blocks here until the splash closes, since the splash is shown with ShowDialog; the
			// opening timer's ticks are handled by that modal loop.
			AfficheSpashScreen();
			
			GestionPays();

			ListViewEmailTop = LISTVIEW_EMAIL.Top;

			// Décale un peu plus haut la panel de filtrage
			panel_Filtrage.Top = panelDecoListView.Top;
			
			// Calls the resize handler directly so the last list column is sized for the starting
			// width, before any real resize event.
			FormMain_Resize(this, new System.EventArgs());

			BetterListViewGroupHight.ForeColor = Color.Gray;
			BetterListViewGroupMedium.ForeColor = Color.Gray;
			BetterListViewGroupMaybe.ForeColor = Color.Gray;
			BetterListViewGroupSpam.ForeColor = Color.Gray;

			BetterListViewGroupHight.Name = "BetterListViewGroupHight";
			BetterListViewGroupMedium.Name = "BetterListViewGroupMedium";
			BetterListViewGroupMaybe.Name = "BetterListViewGroupMaybe";
			BetterListViewGroupSpam.Name = " BetterListViewGroupSpam";

			// The groups are added only after their colour and name are set above.
			LISTVIEW_EMAIL.Groups.Add(BetterListViewGroupHight);
			LISTVIEW_EMAIL.Groups.Add(BetterListViewGroupMedium);
			LISTVIEW_EMAIL.Groups.Add(BetterListViewGroupMaybe);
			LISTVIEW_EMAIL.Groups.Add(BetterListViewGroupSpam);

			Program.CheckFileDeleteMe();
		}
		#endregion

		#region btnCloseControlPanel_Click()
		private void btnCloseControlPanel_Click(object sender, EventArgs e)
		{
			panelEngine.Visible = false;
		}
		#endregion

		#region Function FormMain_Shown()
		private void FormMain_Shown(object sender, EventArgs e)
		{				
			// Taille de l'écran insuffisant pour afficher l'interface
			if(Screen.PrimaryScreen.Bounds.Width <= this.Width || Screen.PrimaryScreen.Bounds.Height <= this.Height)
			{
				WindowState = FormWindowState.Maximized;
			}
			else
			{
				// Reads Windows_MainForm from the Windows section of the configuration file; any
				// value other than "Maximized", including the empty default for a missing key,
				// gives a normal window.
				Org.Mentalis.Files.IniReader localIniReader = new Org.Mentalis.Files.IniReader(Program.sConfigFile);
				localIniReader.Section = "Windows";
				string wind = localIniReader.ReadString("Windows", "Windows_MainForm", "");
				if(wind == "Maximized")
				{
					WindowState = FormWindowState.Maximized;
				}
				else
				{
					WindowState = FormWindowState.Normal;
				}
			}

			// The engine diagnostics panel is shown only when Program.DEBUG_AFFICHE_INFO_MOTEUR is
			// set.
			if(Program.DEBUG_AFFICHE_INFO_MOTEUR)
			{
				panelEngine.Visible = true;
			}
			else
			{
				panelEngine.Visible = false;
			}
			
			// Gives the initial keyboard focus to textBoxFocus.
			textBoxFocus.Select();
			textBoxFocus.Focus();

			// Recupère le tracking de licence
			Program.Tracking_Licence = Program.GetTrackingLicence();
			
			// Détection du type de licence (DEMO ou NORMAL)
			string strLicenceResult = Program.CheckLicenseOnLine(Program.RemoteUrl1);
			// The licence is treated as valid only when the online result contains both fragments.
			// If either is missing, the stored User, Email and Serial are blanked in the Licence
			// section and in Program, and demo mode is switched on. A passing check leaves
			// Program.DEMO_MODE as it was.
			if( !strLicenceResult.Contains("arli") || !strLicenceResult.Contains("ormL"))
			{
				//Supprime les info de licence incorrecte
				Org.Mentalis.Files.IniReader localIniReader = new Org.Mentalis.Files.IniReader(Program.sConfigFile);
				localIniReader.Section = "Licence";
				localIniReader.Write("User", "");
				localIniReader.Write("Email", "");
				localIniReader.Write("Serial", "");

				Program.Email_Licence = "";
				Program.User_Licence = "";
				Program.Num_Licence = "";

				Program.DEMO_MODE = true;
			}

			// Fichier de limite d'emails pour la version demo
			if(Program.DEMO_MODE && !File.Exists(Program.DEMO_LIMITE_EMAIL_FILE))
			{
				// In demo mode the email limit file is created with only a "[param]" section
				// header when it does not exist yet; an existing file is left alone.
				File.WriteAllText(Program.DEMO_LIMITE_EMAIL_FILE, "[param]");
			}

			if(Program.DEMO_MODE)
			{
				// Demo mode shows the plain product title plus the buy and licence menu items; a
				// licensed copy appends the licensed user's name to the title instead.
				this.Text = Program.sSoft;
				
				COMPRARToolStripMenuItem.Visible = true;
				ToolStripMenuItemLicence.Visible = true;
				
				// Timer de la version DEMO
				timerDemoFin.Start();
			}
			else
			{
				this.Text = Program.sSoft +" - " + Program.GetUserLicence();
			}

			// Affiche la fenetre de sauvegarde s'il elle existe (seulement si ce n'est pas la version demo du logiciel)
			if(!Program.DEMO_MODE && ! Program.DEBUG_SEARCH_AUTO && System.IO.File.Exists(Application.StartupPath + @"\backup.ems"))
			{
				// The backup list is offered only in licensed mode, only when automatic debug
				// search is off, and only when backup.ems exists in the startup folder.
				FormDialog formDialog = new FormDialog(Program.Traduction("2016","t78"), true);
				formDialog.ShowDialog();

				if(formDialog.result)
				{
					// FilterIndex is reset to 1 before the backup is opened through
					// OuvertureListeEmail.
					openFileDialog.FilterIndex = 1;
					try
					{
						// The backup is deleted only after OuvertureListeEmail returns without
						// throwing. If either step fails, the error goes to the console and the
						// file may remain, so the prompt can appear again at the next start.
						OuvertureListeEmail( Application.StartupPath + @"\backup.ems" );
						System.IO.File.Delete( Application.StartupPath + @"\backup.ems" );
					}
					catch
					{
						Console.WriteLine( "[ERREUR] Récupération fichier " + Application.StartupPath + @"\backup.ems" );
					}
				}
				else
				{
					// Declining the prompt deletes the backup without loading it.
					System.IO.File.Delete( Application.StartupPath + @"\backup.ems" );
				}
			}

			// Désactive le boutton stop en cas de version demo
			if(Program.DEMO_MODE)
			{
				// In demo mode the Stop button is disabled and timerRechercheDemo is started; its
				// first tick launches a new search.
				buttonStop.Enabled = false;
				timerRechercheDemo.Start();
			}

			// Précise l'état de la fenetre
			WINDOWS_STATE = this.WindowState.ToString();
			
			// Affiche l'état
			AFFICHE_TOOLSTRIP();

			// desactive les boutton en cas de fenetre trop petite
			if(panel_Filtrage.Width < (button_Emailing.Left + button_Emailing.Width))
			{
				// All three action buttons are hidden when panel_Filtrage is narrower than the
				// right edge of button_Emailing. The test runs once here, and nothing in this
				// handler shows them again later.
				button_Emailing.Visible = false;
				button_Sauver_Recherche.Visible = false;
				button_Nouvelle_Recherche.Visible = false;
			}
		}
        #endregion

        #region Function FormMain_FormClosed()
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
		}
		#endregion

		#region Event panel_Filtrage_VisibleChanged()
		/// <summary>
		/// The save-search menu item mirrors whether the filtering panel is visible.
		/// </summary>
		private void panel_Filtrage_VisibleChanged(object sender, System.EventArgs e)
		{
			// Active et désactive l'enregistrement de la recherche
			enregistrerLeRechercheToolStripMenuItem.Visible = panel_Filtrage.Visible;
		}
		#endregion

		#region Event FormMain_SizeChanged()
		/// <summary>
		/// Minimized is never stored, so FORMULAIRE_VISIBLE can later restore the last normal or
		/// maximized state; the status label width is recomputed on every size change, including
		/// minimizing.
		/// </summary>
		private void FormMain_SizeChanged(object sender, System.EventArgs e)
		{
			if(WindowState != FormWindowState.Minimized)
			{
				WINDOWS_STATE = WindowState.ToString();
			}
			AFFICHE_TOOLSTRIP();
		}
		#endregion

		#region FORMULAIRE_VISIBLE()
		/// <summary>
		/// Affiche tous les formulaires de l'application
		/// </summary>
		private void FORMULAIRE_VISIBLE()
		{
			// Acts only when the window is minimized and restores whichever state WINDOWS_STATE
			// names. If WINDOWS_STATE is still empty, the window stays minimized.
			if(WindowState == FormWindowState.Minimized)
			{
				if(WINDOWS_STATE == "Normal")
				{
					WindowState = FormWindowState.Normal;
				}
				
				if(WINDOWS_STATE == "Maximized")
				{
					WindowState = FormWindowState.Maximized;
				}
				// Processes pending messages so the restored window is laid out and painted before
				// the caller opens a modal dialog over it.
				Application.DoEvents();
			}
		}
		#endregion
		
		#region AFFICHE_TOOLSTRIP()
		/// <summary>
		/// Affiche le toolstrip
		/// </summary>
		public void AFFICHE_TOOLSTRIP()
		{
			try
			{
				// The URL label gets the width left after the other three labels and a 30 pixel
				// margin. For example, a strip 800 wide with labels of 100, 200 and 10 gives 800 -
				// 310 - 30 = 460. A result of 10 or less leaves the width unchanged, and any
				// exception is ignored.
				int largeurTotal =	statusStrip.Width - toolStripStatusLabelEspace.Width - toolStripStatusLabelRecherche.Width - toolStripStatusLabelSeparator.Width - 30;
				
				// Calcule largeur url affichage
				if(largeurTotal > 10)
				{
					toolStripStatusLabelURL.Width = largeurTotal;
				}
			}
			catch{}
		}
		#endregion
		
		#region timerRechercheDemo.Tick()
		private void timerRechercheDemo_Tick(object sender, EventArgs e)
		{
			// The timer stops itself before starting the search, so the demo search is launched
			// only once.
			timerRechercheDemo.Stop();
			
			Nouvelle_Recherche(this, new EventArgs());
		}
        #endregion

        #region FormMain_FormClosing()
        // Fermeture du formulaire
        public void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window state is written before the confirmation, so it is saved even when the
			// close is then cancelled; a minimized state saved this way reads back as Normal at
			// the next start.
			Org.Mentalis.Files.IniReader localIniReader = new Org.Mentalis.Files.IniReader(Program.sConfigFile);
			localIniReader.Section = "Windows";
			localIniReader.Write("Windows_MainForm", WindowState.ToString());

			// The quit confirmation is skipped when Program.bApplicationExit is already set, as
			// the demo countdown does before closing.
			if(! Program.bApplicationExit)
			{
				string message = Program.Traduction(this.Name, "l82") +" "+ Program.sSoft +" ?";
				FormDialog formDialog = new FormDialog(message, true);
				formDialog.ShowDialog();
				
				// Declining cancels the close, and the end-of-demo dialog below is then not shown.
				if ( ! formDialog.result )
				{
					// Annulle l'action de fermeture
					e.Cancel = true;
					
					return;
				}
				
				// Affiche la fenetre principale du logiciel
				if( Program.DEMO_MODE && ! Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT )
				{
					FORMULAIRE_VISIBLE();
					
					FormDemoFin formFinDemo = new FormDemoFin();
					formFinDemo.ShowDialog();
				}
			}
        }
		#endregion
		
		#region FormMain_Resize()
		private void FormMain_Resize(object sender, EventArgs e)
		{
			// Column 7 takes the list width left after columns 1 to 6 and a 20 pixel margin. For
			// example, a list 900 wide with columns totalling 700 gives 180. A result of 0 or less
			// leaves column 7 unchanged.
			int Col7_PosX = LISTVIEW_EMAIL.Width - betterListViewColumnHeader1.Width - betterListViewColumnHeader2.Width - betterListViewColumnHeader3.Width - betterListViewColumnHeader4.Width - betterListViewColumnHeader5.Width - betterListViewColumnHeader6.Width - 20;
			
			if(Col7_PosX > 0)
			{
				betterListViewColumnHeader7.Width = Col7_PosX;
			}
		}
		#endregion
		
		#region toolStripStatusLabelRecherche_VisibleChanged()
		private void toolStripStatusLabelRecherche_VisibleChanged(object sender, EventArgs e)
		{
			 // The separator follows the visibility of the search status label.
			 toolStripStatusLabelSeparator.Visible = toolStripStatusLabelRecherche.Visible;
		}
		#endregion
		
		#region quitterToolStripMenuItemExit_Click()
		private void quitterToolStripMenuItemExit_Click(object sender, System.EventArgs e)
		{
			// Closing from the menu goes through FormMain_FormClosing, so the saved state and the
			// confirmation still apply.
			this.Close();
		}
		#endregion

		#region BoutonQuitter()
		/// <summary>
		/// Same path as the Quit menu item: Close raises FormMain_FormClosing.
		/// </summary>
		private void BoutonQuitter(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region AFFICHE SPLASH SCREEN
		
		/// <summary>
		/// Affiche le splashscreen au démarage de l'application
		/// </summary>
		private void AfficheSpashScreen()
		{				
			// The timer is enabled before the modal splash opens so its ticks arrive while
			// ShowDialog is blocking.
			timerFormulaireOuverture.Enabled = true;
            timerFormulaireOuverture.Interval = 1000;
            timerFormulaireOuverture.Tick += new EventHandler(FermeSpashScreen);
			
			// Cache le formulaire jusqu'a ce queql l'animation soit terminée
			this.Hide();
			
			// Restores the Top value captured at the start of FormMain_Load.
			this.Top = iCentreInterface;
			
			FormSplash = new FormSplashScreen();
			// ShowDialog returns only when the splash closes, which FermeSpashScreen does on the
			// chosen tick.
			FormSplash.ShowDialog();
		}
		
		/// <summary>
		/// Ferme le splashscreen au démarage de l'application
		/// </summary>
		private void FermeSpashScreen(object sender, EventArgs e)
		{
			iTickSplachRouteur ++;
			
			// Closes on exactly the third tick, or on the first tick when both Program.DEBUG and
			// Program.DEMO_MODE are set. DEMO_MODE here is the value Program holds before
			// FormMain_Shown runs the licence check.
			if(iTickSplachRouteur == iTickSplachMax || (Program.DEBUG && Program.DEMO_MODE))
			{
				timerFormulaireOuverture.Enabled = false;
				
				// The splash's own timerExit is disabled before the form is closed, and the
				// opening timer is disabled so later ticks do nothing.
				FormSplash.timerExit.Enabled = false;
				FormSplash.Close();
			}
		}
		#endregion

		#region COMPRARToolStripMenuItem_Click()
		private void COMPRARToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Delegates to Program.OpenBuyPage.
			Program.OpenBuyPage();
		}
		#endregion

		#region MenuStrip_EnabledChanged()
		private void MenuStrip_EnabledChanged(object sender, System.EventArgs e)
		{
			// With the menu enabled, the buy item is always shown and the licence item is shown
			// only in demo mode; with the menu disabled, both are hidden.
			if(MenuStrip.Enabled)
			{
				COMPRARToolStripMenuItem.Visible = true;
				
				if(Program.DEMO_MODE)
				{
					ToolStripMenuItemLicence.Visible = true;
				}
			}
			else
			{
				COMPRARToolStripMenuItem.Visible = false;
				ToolStripMenuItemLicence.Visible = false;
			}
		}
		#endregion

		#region timerDemoFin_Tick()
		/// <summary>
		/// Timer permettant de savoir quand l'application doit se fermer en mode démo
		/// </summary>
		private void timerDemoFin_Tick(object sender, System.EventArgs e)
		{
			// Stops for good as soon as the application is no longer in demo mode, for example
			// after a licence is entered.
			if(! Program.DEMO_MODE)
			{
				timerDemoFin.Stop();
				
				return;
			}
			
			// The tick count is kept in Program and compared with Program.TIMER_DEMONSTRATION
			// converted to an integer; if that value were "600", the application would close on
			// the 600th tick.
			Program.TIMER_DEMONSTRATION_TICK++;
			
			// Affiche le temps restant
			AFFICHAGE_TIMER_DEMONSTRATION();
			
			if(Program.TIMER_DEMONSTRATION_TICK >= System.Convert.ToInt32(Program.TIMER_DEMONSTRATION))
			{
				// Close is ignored while another modal form is open: that form is closed first
				// and the next tick ends the demo.
				Form modal = Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT ? null : Application.OpenForms.Cast<Form>().LastOrDefault(f => f != this && f.Modal);
				if(modal != null) { modal.Close(); return; }

				timerDemoFin.Stop();

				// If the end-of-demo dialog is already open, the timer only stops. Otherwise the
				// window is restored, the dialog is shown, and bApplicationExit is set so
				// FormMain_FormClosing closes without asking.
				if(! Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT )
				{
					FORMULAIRE_VISIBLE();
					
					FormDemoFin formFinDemo = new FormDemoFin();
					formFinDemo.ShowDialog();

					Program.bApplicationExit = true;
					Close();
				}
			}
		}
		
		private void AFFICHAGE_TIMER_DEMONSTRATION()
		{
			if(Program.FORMULAIRE_FIN_DEMONSTRATION_OUVERT)
				return;
			
			// The remaining time runs to Program.HEURE_DE_FIN_DEMONSTRATION; only its minute and
			// second parts are used, so any whole hours are not shown.
			TimeSpan timeSpan = Program.HEURE_DE_FIN_DEMONSTRATION - DateTime.Now;
			
			// Each part is zero-padded to two digits, so 4 minutes 7 seconds gives "04:07".
			string minute = System.Convert.ToInt16(timeSpan.Minutes).ToString();
				if(minute.Length == 1)
					minute = "0" + minute;
			string seconde = System.Convert.ToInt16(timeSpan.Seconds).ToString();
				if(seconde.Length == 1)
					seconde = "0" + seconde;			
			string temp = minute + ":" + seconde;
			
			// After the end time has passed, the parts are negative and contain "-", so nothing is
			// shown.
			if(temp.Contains("-"))
				return;
			
			// Affiche la mention d'évaluation et le temps restant dans le titre toutes les 5 secondes
			if(seconde.Substring(1,1) == "5" || seconde.Substring(1,1) == "0")
			{
				this.Text = Program.sSoft +" - " + Program.TRADUCTION_EVALUATION + " " + temp;
			}
		}
		#endregion

		#region toolStripStatusLabelURL_VisibleChanged()
		private void toolStripStatusLabelURL_VisibleChanged(object sender, EventArgs e)
		{
			// Affiche le seperateur
			toolStripStatusLabelSeparator.Visible = toolStripStatusLabelURL.Visible;
			
			if( ! toolStripStatusLabelRecherche.Visible)
			{
				toolStripStatusLabelSeparator.Visible = false;
			}
		}
		#endregion
		
		#region Affiche_URL()
		/// <summary>
		/// Affiche  l'url dans le toolstrip
		/// </summary>
		/// <param name="url">L'url à afficher</param>
		public void Affiche_URL(string url)
		{													
			// A call that arrives while the flag is set, such as one from inside the DoEvents
			// below, only clears the flag and returns without touching the label.
			if( AFFICHE_URL_STRIP )
			{
				AFFICHE_URL_STRIP = false;
				return;
			}
			
			AFFICHE_URL_STRIP = true;
			// Pending messages are processed while the flag is set, which is when a nested call
			// can arrive and be dropped.
			Application.DoEvents();
			
			try
			{
				// URLs of up to 76 characters are shown whole, and longer ones are cut to their
				// first 75; a 100-character URL shows 75. A null URL throws on Length, the catch
				// ignores it, and the flag is still reset below.
				if(url.Length <= 76)
				{
					toolStripStatusLabelURL.Text = url;
				}
				else
				{
					toolStripStatusLabelURL.Text = url.Substring(0,75);
				}
			}
			catch{}
			
			AFFICHE_URL_STRIP = false;
		}
		#endregion
    }
}
