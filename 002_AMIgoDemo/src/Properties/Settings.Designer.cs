namespace AMIgoDemo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool channelsToolStripMenuItem {
            get {
                return ((bool)(this["channelsToolStripMenuItem"]));
            }
            set {
                this["channelsToolStripMenuItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool callsToolStripMenuItem {
            get {
                return ((bool)(this["callsToolStripMenuItem"]));
            }
            set {
                this["callsToolStripMenuItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool membersToolStripMenuItem {
            get {
                return ((bool)(this["membersToolStripMenuItem"]));
            }
            set {
                this["membersToolStripMenuItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool inQueueToolStripMenuItem {
            get {
                return ((bool)(this["inQueueToolStripMenuItem"]));
            }
            set {
                this["inQueueToolStripMenuItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool agentsToolStripMenuItem {
            get {
                return ((bool)(this["agentsToolStripMenuItem"]));
            }
            set {
                this["agentsToolStripMenuItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool membersToolStripMenuItemConfMembers {
            get {
                return ((bool)(this["membersToolStripMenuItemConfMembers"]));
            }
            set {
                this["membersToolStripMenuItemConfMembers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowInactiveObjects {
            get {
                return ((bool)(this["ShowInactiveObjects"]));
            }
            set {
                this["ShowInactiveObjects"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ListViewCallsShowOutbound {
            get {
                return ((bool)(this["ListViewCallsShowOutbound"]));
            }
            set {
                this["ListViewCallsShowOutbound"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ListViewCallsShowInternal {
            get {
                return ((bool)(this["ListViewCallsShowInternal"]));
            }
            set {
                this["ListViewCallsShowInternal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ListViewChannelsShowOutbound {
            get {
                return ((bool)(this["ListViewChannelsShowOutbound"]));
            }
            set {
                this["ListViewChannelsShowOutbound"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ListViewChannelsShowInternal {
            get {
                return ((bool)(this["ListViewChannelsShowInternal"]));
            }
            set {
                this["ListViewChannelsShowInternal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int splitContainer1SplitterDistance {
            get {
                return ((int)(this["splitContainer1SplitterDistance"]));
            }
            set {
                this["splitContainer1SplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int splitContainer2SplitterDistance {
            get {
                return ((int)(this["splitContainer2SplitterDistance"]));
            }
            set {
                this["splitContainer2SplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int splitContainer3SplitterDistance {
            get {
                return ((int)(this["splitContainer3SplitterDistance"]));
            }
            set {
                this["splitContainer3SplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("170")]
        public int splitContainer4SplitterDistance {
            get {
                return ((int)(this["splitContainer4SplitterDistance"]));
            }
            set {
                this["splitContainer4SplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int splitContainer5SplitterDistance {
            get {
                return ((int)(this["splitContainer5SplitterDistance"]));
            }
            set {
                this["splitContainer5SplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewLinesView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewLinesView"]));
            }
            set {
                this["ListViewLinesView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewChannelsView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewChannelsView"]));
            }
            set {
                this["ListViewChannelsView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewCallsView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewCallsView"]));
            }
            set {
                this["ListViewCallsView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewQueuesView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewQueuesView"]));
            }
            set {
                this["ListViewQueuesView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewQueuesMembersView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewQueuesMembersView"]));
            }
            set {
                this["ListViewQueuesMembersView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewQueuesEntriesView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewQueuesEntriesView"]));
            }
            set {
                this["ListViewQueuesEntriesView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View ListViewAgentsView {
            get {
                return ((global::System.Windows.Forms.View)(this["ListViewAgentsView"]));
            }
            set {
                this["ListViewAgentsView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState MainFormWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["MainFormWindowState"]));
            }
            set {
                this["MainFormWindowState"] = value;
            }
        }
    }
}
