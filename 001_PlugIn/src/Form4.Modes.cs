using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecHawk;
using EIBA.Hawk.Utils;
using EIBA.Interop.EtecFwk;
using System.Resources;
using VersionComparing;
using PlugIn.Properties;

namespace PlugIn
{
    public partial class Form4 : Form
    {
        //----------------------------------------------
        // SAVE
        //----------------------------------------------
        private void Mode_Save()
        {
            // Writes the product table and the scenario tables to the device database. It runs
            // only if Test_Modif_ForSave reports a change or a scenario save flag is set. It also
            // needs Affiche_All_CPT to return 0; any other count shows the "too large" dialog and
            // writes nothing.
            int FlagSortieModif;
            int NbProd;

            FlagSortieModif = Test_Modif_ForSave();
            // A non-short-circuit |, so all three operands are evaluated. Any one of them is
            // enough to start a save.
            if (FlagSortieModif != 0 | G_FlagSauvegarde_Scen_NRC_DIN | G_FlagSauvegarde_Scen_IR)
            {
                NbProd = Affiche_All_CPT();
                if (NbProd == 0)
                {
                    //-----------------------------------------------------
                    // Variables et constantes
                    MT.MT_produit My_MT_Produit = new MT.MT_produit();
                    int Erreur;

                    //-----------------------------------------------------
                    //Mise à jour de la Table des produits
                    Thread LoopThread = new Thread(ThreadLoop); // On crée un nouveau thread
                    // Set before the progress thread starts and kept until the save ends. Add,
                    // Delete, Upload, ModifID and ModifRef act only in "TREE", and
                    // RAJ_MyClavierVirtuel disables buttons 0 to 5 in any other state.
                    G_Str_Etape = "SAVE";
                    LoopThread.Start(); // * On le démarre
                    FlagProgressBar1 = 1;
                    FlagProgressBar2 = 0;
                    TextProgressBar1 = "";
                    TextProgressBar2 = "";
 

                    //variable de stockage
                    int IndexMT = 0;
                    // GetIndexTabLibre's result bounds the occupied entries. When it is zero the
                    // purge and the write are skipped, but the scenario steps below still run.
                    NbProd = PlugInSubs.GetIndexTabLibre(Tab_Produits);
                    if (NbProd != 0)
                    {
                        //-----------------------------------------------------
                        //Mise à jour du tableau des produits
                        //Passage en revue de tous les produits expurgage des produits effacés
                        bool Fini = false;
                        if (G_Language == "F")
                            TextProgressBar1 = "Sauvegarde en cours...";
                        else
                            TextProgressBar1 = "Saving...";
                        // Each pass removes at most one deleted product, then breaks out and
                        // rescans with a fresh bound. Removal changes the table, so indices from
                        // the previous pass no longer hold. Fini is set true before each scan and
                        // reset to false only when something is removed, so an emptied table ends it.
                        while (Fini == false)
                        {
                            // La boucle tant que s'applique à la totalité du processus de Sauvegarde
                            // L'espurgation étant le facteur le plus lent ,la fin est fixée par elle

                            //==========
                            // expurgation
                            NbProd = PlugInSubs.GetIndexTabLibre(Tab_Produits);
                            Fini = true;
                            for (int i = 0; i < NbProd; i++)
                            {
                                //L'etude du premier trouvé sort de la boucle avec maj de la Table_MT
                                if (Tab_Produits[i].Status_Efface == true && (Tab_Produits[i].Status_XML & 3) != 1)
                                {
                                    // An indexMT of -1 marks a product that is not yet in the
                                    // database (new products are added with it below). Such a product is
                                    // only dropped from the table.
                                    if (Tab_Produits[i].indexMT != -1)
                                        PlugInSubs.MT_KillProduit_ParIndex(Tab_Produits[i].indexMT, _theDevice, true);

                                    // The table shrinks here, so the current index is stale. The
                                    // break restarts the scan on the reduced table instead of
                                    // continuing with i.
                                    PlugInSubs.Efface_Produit_inTab(Tab_Produits, i);
                                    // Permet de refaire un parcours de la Table réduite
                                    Fini = false;
                                    break;
                                }
                                # region Application.DoEvents
                                // DoEvents lets queued UI messages, clicks included, run while the
                                // save is in progress. G_Str_Etape is "SAVE" during that time, so
                                // the mode handlers that test for "TREE" do nothing.
                                Application.DoEvents();
                                # endregion Application.DoEvents
                            }

                            //==========
                            // Sauvegarde
                            # region Application.DoEvents
                            Application.DoEvents();
                            # endregion Application.DoEvents

                        }
                        //----------------------------------------------------------
                        //Etape de sauvegarde
                        //----------------------------------------------------------
                        // Tous les effacés sont maintenant éliminés
                        // Tous les produits de la table sont soit des modifiés soit des nouveaux crées
                        NbProd = PlugInSubs.GetIndexTabLibre(Tab_Produits);
                        for (int i = 0; i < NbProd; i++)
                        {
                            // Only entries that are modified and not deleted are written.
                            // Unchanged entries stay as they are in the database.
                            if (Tab_Produits[i].Status_Modifie == true && Tab_Produits[i].Status_Efface == false)
                            {
                                //Parcourir la table
                                string TmpStr = Convert.ToString(Tab_Produits[i].ID_produit, 16);
                                TmpStr = TmpStr.PadLeft(8, '0');
                                TmpStr = Tab_Produits[i].description + "_ID_" + TmpStr.ToUpper();
                                if (G_Language == "F")
                                    TextProgressBar1 = "Sauvegarde du produit " + TmpStr;
                                else
                                    TextProgressBar1 = "Saving device " + TmpStr;
                                if (Tab_Produits[i].Status_New == false)
                                {
                                    IndexMT = Tab_Produits[i].indexMT;

                                    //Effacer complètement le produit de la base
                                    // ATTENTION on efface les produits de transit
                                    if ((Tab_Produits[i].Status_XML & 3) == 1)
                                    {
                                        PlugInSubs.MT_KillProduit_ParIndex(Tab_Produits[i].indexMT, _theDevice, false);
                                        // et on le reconstruit
                                        PlugInSubs.MT_AjoutProduit_ParIndex(Tab_Produits, i, _theDevice, IndexMT);
                                    }
                                    else
                                    {

                                        // Status_NewID is set only by Mode_ModifID. The new ID is
                                        // pushed before the KO and product record updates.
                                        if (Tab_Produits[i].Status_NewID == true)
                                            Erreur = MT.MT_Modifier_ID(_theDevice, IndexMT, Tab_Produits[i].ID_produit);

                                        // Mettre à jour les KOS et leurs paramètres
                                        if (Tab_Produits[i].Status_Modifie == true)
                                        {
                                            bool AccesOK;
                                            int NbKO;
                                            int IndexParam;
                                            int IndexKO;
                                            int Nb_Param;
                                            int adr;
                                            int ParamValue;

                                            // Envoyer les valeurs des KOS si le produit est modifié
                                            IndexParam = Tab_Produits[i].indexMT;// index global du produit
                                            NbKO = Tab_Produits[i].nb_KO;
                                            // KO entries are numbered from 1: KO cpt + 1 for cpt =
                                            // 0 .. nb_KO - 1. Tab_KO therefore needs at least
                                            // nb_KO + 1 entries, and entry 0 is not read here.
                                            for (int cpt = 0; cpt < NbKO; cpt++)
                                            {

                                                // Ajout des KO (1..n) pour produit Link et KO (1) pour produit Cover/Blind/Light
                                                if ((Tab_Produits[i].Status_XML & 3) == 1)
                                                {
                                                    // Ajouter les KO
                                                    IndexKO = MT.MT_Ajouter_KO_In_BDD_MT(_theDevice, Tab_Produits[i].indexMT, cpt + 1, Tab_Produits[i].Tab_KO[cpt + 1].CodeKO, 1);
                                                }
                                                else
                                                {
                                                    // Ouvrir le KO
                                                    IndexKO = Tab_Produits[i].Tab_KO[cpt + 1].indexMT;

                                                    // il n'existe dans XML qu'un seul KO et il est associé au Groupe;
                                                    // On ne touche pas à ce KO mais on ecrit l'adresse associée au groupe
                                                    // Les parametres affectés sont les paramètres 0 (Adresse Groupe) et 1 (Adresse Link)
                                                    MT.MT_Put_Param(_theDevice, Tab_Produits[i].indexMT, (128 << 10) | (IndexKO << 8) | (2));
                                                    // Parameter addresses are packed as (128 << 10) |
                                                    // (IndexKO << 8) | slot, and MT_Put_Param takes the
                                                    // value before the address. For IndexKO = 2 the
                                                    // block base is 131072 + 512 = 131584, so slot 3 is
                                                    // 131587. Slots 1, 2 and 3 receive CodeKO, the
                                                    // product's indexMT and the KO number cpt + 1. The slot
                                                    // must stay below 256 and IndexKO below 512 or the
                                                    // fields overlap.
                                                    MT.MT_Put_Param(_theDevice, cpt + 1, (128 << 10) | (IndexKO << 8) | (3));
                                                    MT.MT_Put_Param(_theDevice, Tab_Produits[i].Tab_KO[cpt + 1].CodeKO, (128 << 10) | (IndexKO << 8) | (1));
                                                }

                                                // Param 0=Adr Groupe 1=Adr Link
                                                Nb_Param = Tab_Produits[i].Tab_KO[cpt + 1].nb_ParamObl + Tab_Produits[i].Tab_KO[cpt + 1].nb_ParamDep;
                                                // Slot 4 of the KO block. Cases 1, 2 and 3 below
                                                // write into it.
                                                adr = (128 << 10) + (IndexKO << 8) + 4;
                                                for (int cpt2 = 0; cpt2 < Nb_Param; cpt2++)
                                                {
                                                    // Remplir le tableau des Paramètres
                                                    IndexParam = (128 << 10) + (IndexKO << 8) + (cpt2 + 6);

                                                    // Faire les envois API nécessaires
                                                    switch (Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].GrpAddrRef)
                                                    {
                                                        // GrpAddrRef 1 writes the parameter number into slot
                                                        // 4. Slot 5 gets IndexKO when (Status_XML & 3) == 3
                                                        // and 0 otherwise. IndexKO then becomes the stored
                                                        // value of the parameter.
                                                        case 1:
                                                            // Si on est connecté à une autre adresse de Groupe
                                                            // alors l'adresse du KO est cette adresse de groupe sinon c'est le produit qui est pris en compte
                                                            ParamValue = IndexKO;
                                                            MT.MT_Put_Param(_theDevice, Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].NumParam, adr);
                                                            if ((Tab_Produits[i].Status_XML & 3) == 3)
                                                                MT.MT_Put_Param(_theDevice, IndexKO, (128 << 10) + (IndexKO << 8) + 5);
                                                            else
                                                                MT.MT_Put_Param(_theDevice, 0, (128 << 10) + (IndexKO << 8) + 5);
                                                            break;
                                                        // GrpAddrRef 2 puts 256 into slot 4. The parameter
                                                        // keeps the value chosen in the interface.
                                                        case 2:
                                                            // Si l'objet de 1 bit est inverse alors il faut dire que l'adr objet valant
                                                            // le numero de GA association est = 256: Il faut alors sauvegarder la valeur
                                                            // Si c'est le cas le GA en question doit avoir été reconnu en GA d'XML grâce
                                                            // à deux attributs indiquant qu'il est l'association d'objet d'un produit
                                                            ParamValue = 256;
                                                            MT.MT_Put_Param(_theDevice, ParamValue, adr);
                                                            // le paramètre lui même est dans l'interface
                                                            ParamValue = Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].ValeurChoisie;
                                                            break;
                                                        // Same as case 1, except that slot 5 is left
                                                        // untouched.
                                                        case 3:
                                                            // Si on est connecté à une autre adresse de Groupe
                                                            // alors l'adresse du KO doit etre associée à cette adresse de groupe
                                                            ParamValue = IndexKO;
                                                            MT.MT_Put_Param(_theDevice, Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].NumParam, adr);
                                                            break;
                                                        // Any other GrpAddrRef only stores the chosen value.
                                                        default:
                                                            ParamValue = Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].ValeurChoisie;
                                                            break;
                                                    }
                                                    // Every parameter gets its number written at
                                                    // IndexParam, whatever its GrpAddrRef. The value
                                                    // chosen by the switch above goes to IndexParam +
                                                    // G_Const_NbParamInTab.
                                                    AccesOK = MT.MT_Put_Param(_theDevice, Tab_Produits[i].Tab_KO[cpt + 1].Tab_Param[cpt2].NumParam, IndexParam);
                                                    AccesOK = MT.MT_Put_Param(_theDevice, ParamValue, IndexParam + G_Const_NbParamInTab);

                                                }

                                            }
                                        }
                                        // The product record is rewritten at its existing indexMT.
                                        // After Mode_ModifID, Status_ETS is 0 at this point.
                                        My_MT_Produit.ID_Produit = Tab_Produits[i].ID_produit;
                                        My_MT_Produit.Nbr_Channel_Produit = Tab_Produits[i].nb_KO;
                                        My_MT_Produit.Device_Model = Tab_Produits[i].device_model;
                                        My_MT_Produit.Status = Tab_Produits[i].Status_ETS;
                                        My_MT_Produit.Version = Tab_Produits[i].Ver_Soft;
                                        int Index_MT = Tab_Produits[i].indexMT;
                                        int Index_XML2 = MT.MT_Ajout_NewProduct_In_BDD_MT(_theDevice, My_MT_Produit, Index_MT);
                                    }
                                }
                                else
                                {

                                    // New products are added without an existing database index.
                                    IndexMT = -1;
                                    PlugInSubs.MT_AjoutProduit_ParIndex(Tab_Produits, i, _theDevice, IndexMT);
                                }
                                // Clearing the flags makes the next save skip this entry unless it
                                // is changed again.
                                Tab_Produits[i].Status_Modifie = false;
                                Tab_Produits[i].Status_Efface = false;
                                Tab_Produits[i].Status_New = false;
                                Tab_Produits[i].Status_NewID = false;

                            }
                            # region Application.DoEvents
                            Application.DoEvents();
                            # endregion Application.DoEvents
                        }
                    }
                    //Ref_1 et Ref_2:modification de scénarios à sauvegarder dans les produits 0004
                    if (G_FlagSauvegarde_Scen_NRC_DIN == true)
                    {
                        if (G_Language == "F")
                            TextProgressBar1 = "Sauvegarde des Scenarios NRC/DIN";
                        else
                            TextProgressBar1 = "Saving Scenes NRC/DIN";
                        Enregistrer_valeurs_scenario_NRC_DIN();
                        // Each scenario flag is cleared only after its save call returns. An
                        // exception leaves it set for the next save.
                        G_FlagSauvegarde_Scen_NRC_DIN = false;
                    }
                    //Ref_3:modification de scénarios IR à sauvegarder dans les produits 0004
                    if (G_FlagSauvegarde_Scen_IR == true)
                    {
                        if (G_Language == "F")
                            TextProgressBar1 = "Sauvegarde des Scenarios IR";
                        else
                            TextProgressBar1 = "Saving Scenes IR";
                        Save_Scenario_IR();
                        G_FlagSauvegarde_Scen_IR = false;
                    }


                    //----------------------------------------------------------
                    //Etapes finales
                    //----------------------------------------------------------
                    //Mise à jour de l'interface
                    RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                    //Arret du thread de ProgressBar
                    LoopThread.Abort();
                    if (G_Language == "F")
                        PlugInSubs.Add_Histo("Sauvegarde configuration terminée", listView_Histo);
                    else
                        PlugInSubs.Add_Histo("Configaration saved", listView_Histo);

                    treeViewConfig.Enabled = true;
                    // Returning to "TREE" makes the mode handlers active again.
                    G_Str_Etape = "TREE";
                    // Faire la maj du panel actif
                    if (G_bool_Flag_MAJ_On == false)
                        MiseAJour_onSelect();
                    this.Colorier_Config();
                }
                else
                {
                    //Erreur lors du comptage
                    string[] ButsText = new string[3];
                    // Reached when Affiche_All_CPT returns non-zero. Nothing is purged or written,
                    // the scenario flags stay set and the state stays "TREE".
                    string[] LabText = new string[3];

                    ButsText[0] = "OK";
                    ButsText[1] = "";
                    ButsText[2] = "";
                    LabText[0] = "";
                    if (G_Language == "F")
                        LabText[1] = "Configuration trop grande; modifier avant sauvegarde";
                    else
                        LabText[1] = "Configuration too large; backup can not";
                    LabText[2] = "";
                    MyForm_Dialogue2 = new FormDialogue2(1, 2, ButsText, LabText, false);
                    MyForm_Dialogue2.ShowDialog(this);
                    this.Visible = true;
                    this.Refresh();

                }
            }

        }
        //----------------------------------------------
        // ADD
        //----------------------------------------------
        private void Mode_Add()
        {
            // Opens the add panel only from "TREE" and only when Affiche_All_CPT returns 0.
            // Otherwise it does nothing.
            if (G_Str_Etape == "TREE")
            {
                TreeNode MyTreeNode;
                int Nb_Prod;

                // Controler qu'on n'excede pas le nombre maxi de produits stockes
                Nb_Prod = PlugInSubs.GetIndexTabLibre(Tab_Produits);
                int Depassement = Affiche_All_CPT();

                if (Depassement == 0)
                {
                    // At most 64 entries (indices 0 to 63) fit before a save is needed. Products
                    // flagged deleted still occupy entries until Mode_Save purges them, so the
                    // message asks for a save.
                    if (Nb_Prod > 63)
                    {
                        string[] ButsText = new string[3];
                        string[] LabText = new string[5];
                        bool[] mcheck = new bool[5];

                        ButsText[0] = "OK";
                        ButsText[1] = "";
                        ButsText[2] = "";

                        LabText[0] = "Veuillez sauvegarder la configuration SVP \n la mémoire du programme est toute utilisée";
                        LabText[1] = "";
                        LabText[2] = "";
                        LabText[3] = "";
                        LabText[4] = "";

                        MyForm_Dialogue1 = new FormDialogue1(1, 0, ButsText, LabText, mcheck, 1);
                        MyForm_Dialogue1.ShowDialog(this);
                        this.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        RAJ_ListeRef();

                        // The tree stays disabled while the state is "ADDP".
                        treeViewConfig.Enabled = false;

                        MyTreeNode = treeViewConfig.Nodes[0];

                        treeViewConfig.SelectedNode = MyTreeNode;
                        panelKO.Visible = false;
                        panelDevice.Visible = false;
                        panelAdd.Visible = true;
                        panelAdd.BringToFront();
                        this.Refresh();

                        if (listBox_AllRef.SelectedItem != null)
                        {
                            // Le bouton d'ajout n'est rendu valide que si un produit a été sélectionné
                            // et que le champ de quantité a été mis non nul
                        }
                        else
                        {
                            // With no reference selected, the quantity is reset to "0" and adding
                            // stays disabled.
                            textBox_InRef.Text = "0";
                            but_Add_Produit.Enabled = false;
                        }

                        G_Str_Etape = "ADDP";
                    }
                }
            }
        }
        //----------------------------------------------
        // DELETE
        //----------------------------------------------
        private void Mode_Delete()
        {
            int Index;
            int status;

            // Precondition: the selected node is a product node whose Name is its index in
            // Tab_Produits. Convert.ToInt16 throws a FormatException on a node named "KO".
            Index = Convert.ToInt16(treeViewConfig.SelectedNode.Name);

            // Only statuses 0 and 3 can be deleted.
            status = Tab_Produits[Index].Status_XML & 3;
            //On ne peut pas effacer les portages de produit EDOM ni les produits SW services
            if ((status != 1) && (status != 2))
            {
                if (G_Str_Etape == "TREE")
                {
                    string[] ButsText = new string[3];
                    string[] LabText = new string[3];

                    if (G_Language == "F")
                    {
                        ButsText[0] = "Oui";
                        ButsText[1] = "Non";
                        LabText[1] = "Effacer le produit ?";
                    }
                    else
                    {
                        ButsText[0] = "Yes";
                        ButsText[1] = "No";
                        LabText[1] = "Delete the device ?";
                    }

                    ButsText[2] = "";

                    LabText[0] = "";
                    LabText[2] = "";

                    MyForm_Dialogue2 = new FormDialogue2(2, 1, ButsText, LabText, false);
                    MyForm_Dialogue2.ShowDialog(this);
                    this.Visible = true;
                    this.Refresh();
                    // RetourDialogue1 is static and is read after the modal dialog closes.
                    if (FormDialogue2.RetourDialogue1[1] == true)
                    {
                        // Deletion only sets a flag. The entry stays in Tab_Produits and in the
                        // database until Mode_Save purges it.
                        Tab_Produits[Index].Status_Efface = true;
                        // Mise à jour de l'interface
                        RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                        treeViewConfig.Focus();
                        treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                        if (G_bool_Flag_MAJ_On == false)
                            MiseAJour_onSelect();

                        //Ref_1 et Ref_2 effacer scénarios NRC/DIN
                        if ((Tab_Produits[Index].Status_XML & 3) == 3)
                        {
                            for (int j = 0; j < 4; j++)
                            {

                                if (My_Table_Scen_NRC_DIN[j].Num_ID == Tab_Produits[Index].ID_produit)
                                {
                                    My_Table_Scen_NRC_DIN[j].Num_ID = 0;
                                    for (int k = 0; k < 8; k++)
                                    {
                                        My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[k].indexMT_KO = G_Const_NbComObj;

                                        My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[k].Nb_Profils = 0;

                                        for (int l = 0; l < G_Const_NbChannelInTab; l++)
                                        {
                                            My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[k].Table_Sc.NumScen[l] = 0;
                                            My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[k].Table_Sc.ValScen[l] = 0;
                                        }
                                    }
                                }
                            }
                            // Decremented once per deletion of a status 3 product, whether or not
                            // a slot matched.
                            G_int_Nb_Prod_DIN -= 1;
                            // Makes the next Mode_Save write the cleared scenario tables.
                            G_FlagSauvegarde_Scen_NRC_DIN = true;
                        }

                        string TmpStr;
                        TmpStr = Convert.ToString(Tab_Produits[Index].ID_produit, 16);
                        TmpStr = TmpStr.PadLeft(8, '0');
                        TmpStr = TmpStr.ToUpper();
                        if (G_Language == "F")
                            TmpStr = Tab_Produits[Index].description + "_" + TmpStr + " effacé";
                        else
                            TmpStr = Tab_Produits[Index].description + "_" + TmpStr + " deleted";
                        PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                    }
                }
                // Runs even when the state is not "TREE".
                RAJ_MyClavierVirtuel();
            }
        }

        //----------------------------------------------
        // UPLOAD
        //----------------------------------------------
        public void Mode_Upload(bool AvecSynchro)
        {
            string[] ButsText = new string[3];
            string[] LabText = new string[3];

            // rep stays 0 when AvecSynchro is false. The TimeOut test after the upload then
            // depends only on the upload result.
            int rep = 0;
            if (G_Str_Etape == "TREE")
            {
                treeViewConfig.Enabled = false;
                if (G_Language == "F")
                {
                    ButsText[0] = "Oui";
                    ButsText[1] = "Non";
                }
                else
                {
                    ButsText[0] = "Yes";
                    ButsText[1] = "No";
                }
                ButsText[2] = "";

                LabText[0] = "";
                if (AvecSynchro == true)
                {
                    if (G_Language == "F")
                        LabText[1] = "Lecture Configuration avec Redécouverte Réseau ?";
                    else
                        LabText[1] = "Upload Configuration with Discovery Network ?";
                }
                else
                {
                    if (G_Language == "F")
                        LabText[1] = "Lecture Configuration ?";
                    else
                        LabText[1] = "Upload Configuration ?";
                }

                MyForm_Dialogue2 = new FormDialogue2(2, 1, ButsText, LabText, false);
                MyForm_Dialogue2.Top = FormTop;
                MyForm_Dialogue2.Left = FormLeft;
                MyForm_Dialogue2.ShowDialog(this);
                this.Visible = true;
                this.Refresh();

                if (FormDialogue2.RetourDialogue1[1] == true)
                {
                    G_Str_Etape = "UPLOAD";
                    this.Refresh();
                    string TmpStr;

                    Upload ThisUpload = new Upload();

                    //Synchronisation
                    if (AvecSynchro == true)
                    {
                        if (G_Language == "F")
                        {
                            TmpStr = "Début de Redécouverte Réseau";
                        }
                        else
                        {
                            TmpStr = "Start of discovery network";
                        }
                        PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                        byte[] data;
                        EIBA.Interop.EtecHawk.ADDRESS_SPACE addressSpace = (EIBA.Interop.EtecHawk.ADDRESS_SPACE)2;
                        // The connection is closed before the synchro order is sent.
                        Upload.CloseConnection();
                        //Envoyer Reset
                        rep = Upload.Send_Ordre_Synchro(_theDevice, this);
                        // The wait and poll run only when the synchro order did not time out and
                        // a device manager could be made (code 1: none, nothing to poll). A
                        // timeout is reported after the upload.
                        if ((rep != (int)ReturnValue.TimeOut) && (rep != 1))
                        {
                            int tmp = 0;
                            // Centers the wait panel. A form 800 wide with a panel 300 wide gives
                            // Left = 250.
                            tmp = (this.Width - panelWaitSynchro.Width) / 2;
                            panelWaitSynchro.Left = tmp;
                            tmp = (this.Height - panelWaitSynchro.Height) / 2;
                            panelWaitSynchro.Top = tmp;
                            panelWaitSynchro.Visible = true;
                            progressBarSynchro.ForeColor = System.Drawing.Color.Red;
                            panelWaitSynchro.BringToFront();
                            this.Refresh();
                            Delay(30);
                            data = Upload.Read_Memory(addressSpace, 0, 2);
                            this.Refresh();
                            // tmp ends at 1 only when data[0] is 0 and data[1] is 1, e.g. bytes
                            // {0x00, 0x01}. {0x00, 0x02} gives 2 and {0x05, 0x01} gives 0, so
                            // polling continues, for at most 6 more reads (NbPoll); a device still
                            // not ready then counts as a timeout, reported after the upload.
                            int NbPoll = 0;
                            if (data[0] == 0x00)
                                tmp = 1;
                            else
                                tmp = 0;
                            tmp = tmp * data[1];
                            this.Refresh();
                            while (tmp != 1 && NbPoll++ < 6)
                            {
                                Delay(10);
                                data = Upload.Read_Memory(addressSpace, 0, 2);
                                if (data[0] == 0x00)
                                    tmp = 1;
                                else
                                    tmp = 0;
                                tmp = tmp * data[1];
                                panelWaitSynchro.Refresh();
                            }
                            if (tmp != 1)
                                rep = (int)ReturnValue.TimeOut;
                            panelWaitSynchro.Visible = false;
                            this.Refresh();
                        }

                    }

                    // Lecture des produits devices puis de chaque produit
                    if (G_Language == "F")
                    {
                        TmpStr = "Début de Lecture Configuration";
                    }
                    else
                    {
                        TmpStr = "Start of upload configuration";
                    }
                    PlugInSubs.Add_Histo(TmpStr, listView_Histo);

                    // The current table is passed in and the result is kept apart in
                    // Tab_Produits_UPLoad. Entry 0's Status_XML carries the error codes tested
                    // below: 65535, and the bits 256, 512, 4096 and 8192.
                    Tab_Produits_UPLoad = ThisUpload.UploadProcedure(_theDevice, this, Tab_Produits);
                    this.Refresh();
                    // ETape 1
                    if ((rep == (int)ReturnValue.TimeOut) | (Tab_Produits_UPLoad[0].Status_XML == 65535))
                    {
                        ButsText[0] = "OK";
                        ButsText[1] = "Details";
                        ButsText[2] = "";

                        LabText[0] = "";
                        if (G_Language == "F")
                        {
                            LabText[1] = "Défaut de connexion";
                            LabText[2] = "Vérifier la connexion avec l'ordinateur \n Vérifier l'adresse du produit ";
                        }
                        else
                        {
                            LabText[1] = "Connection error";
                            LabText[2] = "check the connection to the computer \n Verify the ETS address of the product";
                            }
                            MyForm_Dialogue2 = new FormDialogue2(2, 3, ButsText, LabText, true);
                        MyForm_Dialogue2.ShowDialog(this);
                        this.Visible = true;
                        this.Refresh();
                        treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                        treeViewConfig.Focus();
                        if (G_Language == "F")
                        {
                            TmpStr = "*** Erreur de Liaison Réseau ***";
                        }
                        else
                        {
                            TmpStr = "*** Network Connection Error ***";
                        }
                        PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                        treeViewConfig.Enabled = true;
                        panelAdd.Visible = false;
                        panelDevice.Visible = false;
                        G_Str_Etape = "TREE";
                        if (G_bool_Flag_MAJ_On == false)
                            MiseAJour_onSelect();

                        this.Colorier_Config();
                        }
                    else // Upload is OK
                    {
                        // ETape 2
                        // Traitement de cas d'erreur
                        int NumProdBefore;
                        int NumProdAfter;

                        NumProdBefore = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                        NumProdAfter = PlugInSubs.Get_NbProd_InTab(Tab_Produits_UPLoad);

                        // If either table has no products, no dialog and no merge runs; the
                        // state returns to "TREE".
                        if ((NumProdAfter > 0) & (NumProdBefore > 0))
                        {
                            // Any of the bits 256, 512, 4096 or 8192 in entry 0 stops the merge.
                            // Only the exact values 256 and 512 show a message; other codes return
                            // to the tree silently.
                            if ((Convert.ToUInt16((Tab_Produits_UPLoad[0].Status_XML & 256) | (Tab_Produits_UPLoad[0].Status_XML & 512) | (Tab_Produits_UPLoad[0].Status_XML & 4096) | (Tab_Produits_UPLoad[0].Status_XML & 8192)) != 0))
                            {
                                ButsText[0] = "OK";
                                ButsText[1] = "Details";
                                ButsText[2] = "";

                                LabText[0] = "";
                                if (Tab_Produits_UPLoad[0].Status_XML == 256)
                                {
                                    if (G_Language == "F")
                                    {
                                        LabText[1] = "Produit Incompatible";
                                        LabText[2] = "Vérifier la référence du produit";
                                    }
                                    else
                                    {
                                        LabText[1] = "Device mismatching";
                                        LabText[2] = "Verify the reference of the device";
                                    }
                                        MyForm_Dialogue2 = new FormDialogue2(2, 3, ButsText, LabText, true);
                                    MyForm_Dialogue2.ShowDialog(this);
                                }
                                if (Tab_Produits_UPLoad[0].Status_XML == 512)
                                {
                                    if (G_Language == "F")
                                    {
                                        LabText[1] = "Configuration Incompatible";
                                        LabText[2] = "Le produit comporte des données incompatibles";
                                    }
                                        else
                                    {
                                        LabText[1] = "Configuration mismatching";
                                        LabText[2] = "The device has mismatching datas";
                                    }
                                        MyForm_Dialogue2 = new FormDialogue2(2, 3, ButsText, LabText, true);
                                    MyForm_Dialogue2.ShowDialog(this);
                                }

                                treeViewConfig.Enabled = true;
                                RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                                treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                                treeViewConfig.Focus();
                                G_Str_Etape = "TREE";
                                if (G_bool_Flag_MAJ_On == false)
                                    MiseAJour_onSelect();

                                this.Colorier_Config();
                            }
                            else
                            {
                                for (int i = 0; i < NumProdAfter; i++)
                                {
                                    // Status_XML 64 marks a product not recognised, 32 (002) one whose
                                    // software version is outside its catalogue band. It is flagged,
                                    // reported by its 8-digit hex ID and removed from the uploaded
                                    // table before FormFinUpload sees it.
                                    if (Tab_Produits_UPLoad[i].Status_XML == 64 || Tab_Produits_UPLoad[i].Status_XML == 32)
                                    {
                                        Tab_Produits_UPLoad[i].Status_Efface = true;
                                        string lib;
                                        lib = Convert.ToString(Tab_Produits_UPLoad[i].ID_produit, 16);
                                        lib = lib.PadLeft(8, '0');
                                        lib = lib.ToUpper();
                                        ButsText[0] = "OK";
                                        if (G_Language == "F")
                                        {
                                            LabText[1] = lib + " : Produit inconnu";
                                            LabText[2] = "";
                                        }
                                        else
                                        {
                                            LabText[1] = lib + " : Unknown device";
                                            LabText[2] = "";
                                        }
                                        MyForm_Dialogue2 = new FormDialogue2(1, 3, ButsText, LabText, true);
                                        MyForm_Dialogue2.ShowDialog(this);

                                        // Effacer le produit inconnu de Tab_Produits_UPLoad avant le mergeage des produit
                                        // The next row moves into place: it is checked in its turn.
                                        if (PlugInSubs.Efface_Produit_inTab(Tab_Produits_UPLoad, i) == 0) i--;
                                    }
                                }

                                // On lance l'analyse du resultat de l'Upload
                                // pour affectation des nouvelles adresses
                                // Automatique ou manuelle
                                // Fenêtre en mode hexa dec des adresses de chaque produit
                                // le Upload doit trouver la table des produits EDOM correspondant
                                // donc être en cohérence avec la table des produits

                                //La FormFinUpload traite les deux cas possibles:
                                // ouverture normale
                                // ouverture avec déconnexion si table incomplete
                                //      mais dans ce cas attendre 2 sec avant de continuer et tout arreter
                                MyForm_UpLoad = new FormFinUpload(treeViewConfig, labID);
                                // The main form hides and hands its position to FormFinUpload,
                                // then takes the dialog's final position back, so the window
                                // appears not to move.
                                int Haut = this.Top;
                                int Gauche = this.Left;
                                this.Visible = false;
                                MyForm_UpLoad.Top = Haut;
                                MyForm_UpLoad.Left = Gauche;
                                MyForm_UpLoad.ShowDialog(this);
                                int NbProd = Affiche_All_CPT();
                                this.Top = MyForm_UpLoad.Top;
                                this.Left = MyForm_UpLoad.Left;
                                this.Visible = true;
                                treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                                treeViewConfig.Focus();
                                PlugInSubs.RAJ_Histo(listView_Histo);
                                if (G_Language == "F")
                                {
                                    TmpStr = "Fin de Lecture Configuration";
                                }
                                else
                                {
                                    TmpStr = "End of upload configuration";
                                }
                                PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                                treeViewConfig.Enabled = true;
                                panelAdd.Visible = false;
                                panelDevice.Visible = false;
                                G_Str_Etape = "TREE";
                                if (G_bool_Flag_MAJ_On == false)
                                    MiseAJour_onSelect();

                                this.Colorier_Config();
                            }
                        }
                        else
                            G_Str_Etape = "TREE";
                    }
                }
                // The tree is re-enabled on every path once the routine entered "TREE", including
                // after a "No" answer.
                treeViewConfig.Enabled = true;
            }
        }
        //-------------------------------------------------
        // MODIFREF
        //-------------------------------------------------
        public void Mode_ModifRef()
        {
            if (G_Str_Etape == "TREE")
            {
                // The node named "0" is excluded. Find_Produit_etKO()[0] gives the product index.
                if (Convert.ToInt16(treeViewConfig.SelectedNode.Name) != 0)
                {
                    string TmpStr;
                    int[] RetourSelection = new int[2];
                    RetourSelection = Find_Produit_etKO();
                    int IndexProduit = RetourSelection[0];

                    //Il faut le numero d'index XML
                    int Index_XML = Tab_Produits[IndexProduit].indexXML;

                    //Puis savoir s'il comporte des références
                    int NbRef = XML.XML_Get_NombreRefCalberix(Index_XML);
                    // The choice is offered only for more than one reference. The XML accessor
                    // counts references from 1, so entry cpt holds reference cpt + 1.
                    if (NbRef > 1)
                    {
                        string[] Liste = new string[NbRef];
                        {
                            int Index_XML_product = Tab_Produits[IndexProduit].indexXML;
                            for (int cpt = 0; cpt < NbRef; cpt++)
                            {
                                Liste[cpt] = XML.XML_Get_RefCalberix_ByIndex(Index_XML_product, cpt + 1);
                            }
                        }
                        // Entrees de la fenetre:
                        // Titre de la fenetre
                        // Liste des references possibles
                        if (G_Language == "F")
                            MyForm_InputList = new Form_input_List(Liste, "Choisissez une référence");
                        else
                            MyForm_InputList = new Form_input_List(Liste, "Choose a reference");
                        MyForm_InputList.ShowDialog(this);

                        int Valeur = Form_input_List.NumeroRetour;

                        // 99 is the cancel value from Form_input_List. The tree is still rebuilt
                        // when the choice is cancelled.
                        if (Valeur != 99)
                        {
                            string OldRef;
                            OldRef = Tab_Produits[IndexProduit].reference;
                            Tab_Produits[IndexProduit].reference = Liste[Valeur];

                            labRef_1.Text = Liste[Valeur];

                            TmpStr = Convert.ToString(Tab_Produits[IndexProduit].ID_produit, 16);
                            TmpStr = TmpStr.PadLeft(8, '0');
                            TmpStr = TmpStr.ToUpper();
                            if (G_Language == "F")
                                TmpStr = "Modif. produit ID" + TmpStr + " : Ref." + OldRef + "-->" + Liste[Valeur];
                            else
                                TmpStr = "Device modif. ID" + TmpStr + " : Ref." + OldRef + "-->" + Liste[Valeur];
                            PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                        }

                        int Pointeur = treeViewConfig.SelectedNode.Index;
                        RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                        RAJ_MyClavierVirtuel();
                        // Reselects by position, so the rebuild must keep the node order.
                        treeViewConfig.SelectedNode = treeViewConfig.Nodes[Pointeur];

                        this.Colorier_Config();
                    }
                }
            }
        }

        //-------------------------------------------------
        // MODIFID
        //-------------------------------------------------
        public void Mode_ModifID()
        {
            if (G_Str_Etape == "TREE")
            {

                string TmpStr;
                int[] RetourSelection = new int[2];
                RetourSelection = Find_Produit_etKO();
                int IndexProduit = RetourSelection[0];

                // Products with (Status_XML & 3) == 2 cannot change ID.
                if ((Tab_Produits[IndexProduit].Status_XML & 3) != 2)
                {
                    System.UInt32 OldID;
                    OldID = Tab_Produits[IndexProduit].ID_produit;

                    TmpStr = Convert.ToString(Tab_Produits[IndexProduit].ID_produit, 16);
                    TmpStr = TmpStr.ToUpper();
                    TmpStr = TmpStr.PadLeft(8, '0');
                    // The ID is edited as 8 upper-case hex digits, so the largest entry, FFFFFFFF,
                    // still fits in UInt32.
                    MyForm_InputID = new Form_Input_ID(TmpStr, false, 8);
                    MyForm_InputID.ShowDialog(this);

                    string Retour;
                    Retour = Form_Input_ID.RetourID;
                    // "ESCAPE" is the cancel value.
                    if (Retour != "ESCAPE")
                    {
                        // Convert.ToUInt32 with base 16 throws a FormatException on non-hex input.
                        Tab_Produits[IndexProduit].ID_produit = Convert.ToUInt32(Retour, 16);
                        Tab_Produits[IndexProduit].Status_Modifie = true;
                        Tab_Produits[IndexProduit].Status_NewID = true;
                        // Status_ETS is reset and Status_NewID is set, so the next save sends the
                        // ID through MT_Modifier_ID.
                        Tab_Produits[IndexProduit].Status_ETS = 0;
                        labID.Text = Retour;

                        //Ref_1 et Ref_2 modifier ID scénarios NRC/DIN
                        if ((Tab_Produits[IndexProduit].Status_XML & 3) == 3)
                        {
                            // Scenario slots that held the old ID are moved to the new one, so
                            // Mode_Edit_ScenNRC still finds them.
                            for (int j = 0; j < 4; j++)
                            {

                                if (My_Table_Scen_NRC_DIN[j].Num_ID == OldID)
                                {
                                    My_Table_Scen_NRC_DIN[j].Num_ID = Tab_Produits[IndexProduit].ID_produit;
                                    G_FlagSauvegarde_Scen_NRC_DIN = true;
                                }
                            }
                        }

                    }
                    // Mise à jour de l'interface
                    int Pointeur = treeViewConfig.SelectedNode.Index;
                    RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                    RAJ_MyClavierVirtuel();
                    treeViewConfig.SelectedNode = treeViewConfig.Nodes[Pointeur];

                    TmpStr = TmpStr.PadLeft(8, '0');
                    this.Colorier_Config();
                    if (G_Language == "F")
                        TmpStr = "Modif. produit " + Tab_Produits[IndexProduit].description + ":ID" + TmpStr + "-->" + Retour;
                    else
                        TmpStr = "Device modif. " + Tab_Produits[IndexProduit].description + ":ID" + TmpStr + "-->" + Retour;
                    PlugInSubs.Add_Histo(TmpStr, listView_Histo);
                }
            }

        }

        //----------------------------------------------
        // Edition des scenarios 
        //----------------------------------------------
        public void Mode_Edit_Scen()
        {
            string TmpStr;
            // The IR editor always opens with handle 0. The main form is hidden while the editor
            // is modal, and the position is passed both ways.
            int hdl = 0;
            this.Visible = false;
            MyForm_Scenario = new EditionScenarioForm2(_theDevice, hdl);
            MyForm_Scenario.Top = this.Top;
            MyForm_Scenario.Left = this.Left;
            MyForm_Scenario.ShowDialog(this);
            this.Top = MyForm_Scenario.Top;
            this.Left = MyForm_Scenario.Left;
            PlugInSubs.RAJ_Histo(listView_Histo);
            if (G_Language == "F")
            {
                TmpStr = "Sortie du mode édition des scénarios IR";
            }
            else
            {
                TmpStr = "Scenes IR editor closed";
            }
            PlugInSubs.Add_Histo(TmpStr, listView_Histo);

            EtoileDansTitre();

            this.Visible = true;
        }
        //----------------------------------------------
        // Edition des scenarios NRC/DIN
        //----------------------------------------------
        public void Mode_Edit_ScenNRC()
        {
            string TmpStr;
            int hdl;
            int Num_Tab;
            // trouver le device hdl
            if ((Tab_Produits[0].Status_XML & 3) == 1)
            { hdl = 0; }
            else
            {
                hdl = 5;
                Num_Tab = System.Convert.ToInt16(treeViewConfig.SelectedNode.Name);
                for (int i = 0; i < 4; i++)
                {
                    if (My_Table_Scen_NRC_DIN[i].Num_ID == Tab_Produits[Num_Tab].ID_produit)
                    {
                        hdl = i;
                        break;
                    }
                }
            }
            // With handle 5 the editor is not opened, but the closing message is still logged as
            // "DIN".
            if (hdl != 5)
            {
                this.Visible = false;

                MyForm_ScenarioNRC = new EditionScenarioNRC(_theDevice, hdl);

                MyForm_ScenarioNRC.Top = this.Top;
                MyForm_ScenarioNRC.Left = this.Left;

                MyForm_ScenarioNRC.ShowDialog(this);

                this.Top = MyForm_ScenarioNRC.Top;
                this.Left = MyForm_ScenarioNRC.Left;

                PlugInSubs.RAJ_Histo(listView_Histo);

            }
            else
            {
                //  erreur d'ID scenario commun
            }
            string Appelant;
            if ((Tab_Produits[0].Status_XML & 3) == 1)
            { Appelant = "NRC"; }
            else { Appelant = "DIN"; }

            if (G_Language == "F")
            {
                TmpStr = "Sortie du mode édition des scénarios " + Appelant;
            }
            else
            {
                TmpStr = "Scenes " + Appelant + " editor closed";
            }
            PlugInSubs.Add_Histo(TmpStr, listView_Histo);

            EtoileDansTitre();

            this.Visible = true;
        }
        //---------------------------------------
        // LIAISSON DE MENU CLIQUE DROIT SUR ARBRE
        //---------------------------------------
        public void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are told apart by Name, "1" to "8". "3" uploads without rediscovery and
            // "4" with it; "8" just closes the menu.
            // The menu is closed first: ItemClicked runs before it closes, and under Mono a menu
            // whose item opened a modal dialog stays on screen afterwards.
            contextMenuStrip1.Close();
            switch (e.ClickedItem.Name)
            {
                case "1":
                    Mode_Add();
                    break;
                case "2":
                    Mode_Delete();
                    int Nball = this.Affiche_All_CPT();
                    break;
                case "3":
                    Mode_Upload(false);
                    break;
                case "4":
                    Mode_Upload(true);
                    break;
                case "5":
                    Mode_ModifID();
                    break;
                case "6":
                    Mode_ModifRef();
                    break;
                case "7":
                    Mode_Save();
                    break;
                case "8":
                    contextMenuStrip1.Close();
                    break;
            }
        }
        //-----------------------------------
        // RAJ_MYCLAVIERVIRTUEL
        //-----------------------------------
        public void RAJ_MyClavierVirtuel()
        {
            //   Trouver si on est sur un KO ou si on est au dessus, le cas serait alors d'éventuels effacements ou du
            // renseignement d'adresse
            TreeNode MyTreeNode;

            // Selects the root when nothing is selected, because SelectedNode is read below.
            if (treeViewConfig.SelectedNode == null)
            {
                MyTreeNode = treeViewConfig.Nodes[0];
                treeViewConfig.SelectedNode = MyTreeNode;
            }

            XML.XML_Produit aXML_produitStr;
            aXML_produitStr = new XML.XML_Produit();

            // Ssi en mode TREE
            if (G_Str_Etape == "TREE")
            {
                MyClavierVirtuel[0].Enabled = true;
                // On peut effacer si ce n'est pas la racine ou un groupes de KO
                if ((treeViewConfig.SelectedNode.Index == 0) | (treeViewConfig.SelectedNode.Name == "KO"))
                    MyClavierVirtuel[1].Enabled = false;
                else
                    MyClavierVirtuel[1].Enabled = true;

                MyClavierVirtuel[2].Enabled = true;
                MyClavierVirtuel[3].Enabled = true;
                if (treeViewConfig.SelectedNode.Name == "KO")
                    MyClavierVirtuel[4].Enabled = false;
                else
                    MyClavierVirtuel[4].Enabled = true;

                MyClavierVirtuel[5].Enabled = true;

                // Si produit a plrs ref commerciales activer le bouton 6
                if (treeViewConfig.SelectedNode.Name != "KO")
                {
                    int numprod;

                    // Product nodes carry their table index as Name. KO nodes, named "KO", are
                    // excluded just above.
                    numprod = System.Convert.ToInt16(treeViewConfig.SelectedNode.Name);
                    aXML_produitStr = XML.XML_Get_product(Tab_Produits[numprod].indexXML);

                    if (aXML_produitStr.nb_Ref_Calberix > 1)
                        MyClavierVirtuel[5].Enabled = true;
                    else
                        MyClavierVirtuel[5].Enabled = false;
                }
                else
                    MyClavierVirtuel[5].Enabled = false;

                // Peut sauvegarder si une modif
                int FlagSortieModif = 0;
                // The save button [6] is enabled only when Test_Modif_ForSave reports a change.
                FlagSortieModif = Test_Modif_ForSave();
                if (FlagSortieModif != 0)
                    MyClavierVirtuel[6].Enabled = true;
                else
                    MyClavierVirtuel[6].Enabled = false;
            }

            //  Si on est en Mode AK le CV doit etre def en désactivées
            else
            {
                // Outside "TREE" only buttons 0 to 5 are disabled. Button 6 keeps its previous
                // state.
                for (int cpt = 0; cpt < 6; cpt++)
                    MyClavierVirtuel[cpt].Enabled = false;
            }

            Colorier_Config();
            this.Refresh();
        }
    }
}
