namespace Sto_Product_Report
{
    using PluginInterface;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraTab;

    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// A public field rather than a property, so any holder of the form can set it directly and
        /// no change notification is raised. Left unset it is false.
        /// </summary>
        public bool IsShowOnlyQty;
        /// <summary>
        /// These double fields start at 0.0. Double arithmetic is binary, so 0.1 + 0.2 gives
        /// 0.30000000000000004 rather than 0.3, and equality tests or rounding on summed amounts
        /// must allow for that.
        /// </summary>
        private double ZFSUM;
        private double ZFSUM2;
        private double ZFSUM3;
        private double ZFSUM4;
        private double ZTSUM;
        private double ZTSUM2;
        private double ZTSUM3;
        private double ZTSUM4;
        private double QTY;
        private double QTY2;
        private double EFF1;
        private double EFF2;
        private double EFF3;
        private double EFF4;
        private double GY01;
        private double GY02;
        private double GY03;
        private double GY04;
        private double GY05;
        private double GY06;
        private double GY07;
        private double GY08;
        private double G5_01;
        private double G5_02;
        private double G5_03;
        /// <summary>
        /// The sequence skips do, and later if, in and is, because those are C# keywords and could
        /// only name a field when written with an @ prefix.
        /// </summary>
        private double G5_04;
        private double G5_05;
        private double G5_06;
        private double G5_07;
        private double G5_08;
        private double G6_01;
        private double G6_02;
        private double G6_03;
        private double G6_04;
        private double G6_05;
        private double G6_06;
        private double G6_07;
        private double G6_08;
        private double ec;
        private double ed;
        private double ee;
        private double ef;
        private double eg;
        private double eh;
        private double ei;
        private double ej;
        private double em;
        private double en;
        private double eo;
        private double ep;
        private double eq;
        private double er;
        private double es;
        private double et;
        /// <summary>
        /// Typed object, so a value type stored here is boxed and has to be cast back to its exact
        /// type, or the cast throws. Until assigned it is null.
        /// </summary>
        private object selectedMenuItem;
        /// <summary>
        /// With System.Windows.Forms in scope this is the Windows Forms timer. Its Tick runs on the
        /// UI thread through the message loop, so a handler may touch controls, but no tick arrives
        /// while that thread is busy. It starts disabled with a 100 ms interval.
        /// </summary>
        private Timer blinkTimer;
        /// <summary>
        /// Starts at 0. Unchecked int arithmetic wraps silently, so 2147483647 + 1 becomes
        /// -2147483648.
        /// </summary>
        private int blinkCount;
        /// <summary>
        /// Components added to this IContainer are disposed together when the container is
        /// disposed.
        /// </summary>
        private IContainer components;
        private SimpleButton openDocumentButton;
        private SimpleButton openClaimButton;
        private SimpleButton fifoButton;
        /// <summary>
        /// An XtraTabPage is shown only after it is added to an XtraTabControl's TabPages
        /// collection, and its controls are created when the page is first shown.
        /// </summary>
        private XtraTabPage mainPage;
        private XtraTabPage fc;
        private BarDockControl fd;
        private GridControl mainGrid;
        private PanelControl filterPanel;
        private SimpleButton refreshButton;
        private LabelControl companyLabel;
        private LabelControl dateLabel;
        /// <summary>
        /// EditValue is null while nothing is selected. Once a row is chosen it holds that row's
        /// ValueMember value, not the displayed text, so code reading it must handle null and the
        /// key type.
        /// </summary>
        private LookUpEdit companyLookUp;
        private XtraTabControl tabControl;
        private XtraTabPage fl;
        private XtraTabPage detailPage;
        private GridControl detailGrid;
        /// <summary>
        /// A BandedGridView displays only as the MainView of a GridControl or through one of its
        /// levels. A column appears in it only if it is in the view's Columns and is also placed
        /// under a band.
        /// </summary>
        private BandedGridView detailView;
        /// <summary>
        /// A BandedGridColumn whose OwnerBand is null stays hidden in a banded view even with
        /// Visible true. Its position comes from the band and its ColVIndex and RowIndex.
        /// </summary>
        private BandedGridColumn fp;
        private BandedGridColumn fq;
        private BandedGridColumn fr;
        private BandedGridColumn fs;
        private BandedGridColumn ft;
        private BandedGridColumn fu;
        private BandedGridColumn fv;
        private BandedGridColumn fw;
        private BandedGridColumn fx;
        private BandedGridColumn fy;
        private BandedGridColumn fz;
        private BandedGridColumn ga;
        private BandedGridColumn gb;
        private BandedGridColumn gc;
        private BandedGridView mainView;
        private BandedGridColumn ge;
        private BandedGridColumn gf;
        private BandedGridColumn gg;
        private BandedGridColumn gh;
        private BandedGridColumn gi;
        private BandedGridColumn gj;
        private BandedGridColumn gk;
        private BandedGridColumn gl;
        private BandedGridColumn gm;
        private BandedGridColumn gn;
        private BandedGridColumn go;
        private BandedGridColumn gp;
        private BandedGridColumn gq;
        private BandedGridColumn gr;
        private BandedGridColumn gs;
        private BandedGridColumn gt;
        private _dateEdit endDateEdit;
        private _dateEdit startDateEdit;
        private BandedGridColumn gw;
        private BandedGridColumn gx;
        private BandedGridColumn gy;
        private BandedGridColumn gz;
        private BandedGridColumn ha;
        private BandedGridColumn hb;
        /// <summary>
        /// SelectedIndex is -1 when no entry of Properties.Items is selected, including when free
        /// text that matches no item has been typed.
        /// </summary>
        private ComboBoxEdit costOptionCombo;
        private BandedGridColumn hd;
        private BandedGridColumn he;
        private BandedGridColumn hf;
        private BandedGridColumn hg;
        private XtraTabPage ledgerPage;
        private GridControl ledgerGrid;
        private BandedGridView ledgerView;
        private BandedGridColumn hk;
        private BandedGridColumn hl;
        private BandedGridColumn hm;
        private BandedGridColumn hn;
        private BandedGridColumn ho;
        private BandedGridColumn hp;
        private BandedGridColumn hq;
        private BandedGridColumn hr;
        private BandedGridColumn hs;
        private BandedGridColumn ht;
        private BandedGridColumn hu;
        private BandedGridColumn hv;
        private BandedGridView ledgerDetailView;
        private BandedGridColumn hx;
        private BandedGridColumn hy;
        private BandedGridColumn hz;
        private BandedGridColumn ia;
        private BandedGridColumn ib;
        private BandedGridColumn ic;
        private BandedGridColumn id;
        private BandedGridColumn ie;
        private BandedGridColumn ig;
        private BandedGridColumn ih;
        private BandedGridColumn ii;
        private BandedGridColumn ij;
        private BandedGridColumn ik;
        private BandedGridColumn il;
        private BandedGridColumn im;
        private BandedGridColumn io;
        private BandedGridColumn ip;
        private BandedGridColumn iq;
        private BandedGridColumn ir;
        private BandedGridColumn it;
        private BandedGridColumn iu;
        private BandedGridColumn iv;
        private BandedGridColumn iw;
        private BandedGridColumn ix;
        private BandedGridColumn iy;
        private BandedGridColumn iz;
        private BandedGridColumn ja;
        private BandedGridColumn jb;
        private BandedGridColumn jc;
        private BandedGridColumn jd;
        private BandedGridColumn je;
        private BandedGridView mainDetailView;
        private BandedGridColumn jg;
        private BandedGridColumn jh;
        private BandedGridColumn ji;
        private BandedGridColumn jj;
        private BandedGridColumn jk;
        private BandedGridColumn jl;
        private BandedGridColumn jm;
        private BandedGridColumn jn;
        private BandedGridColumn jo;
        private BandedGridColumn jp;
        private BandedGridColumn jq;
        private BandedGridColumn jr;
        private BandedGridColumn js;
        private BandedGridColumn jt;
        private BandedGridColumn ju;
        private BandedGridColumn jv;
        private BandedGridColumn jw;
        private BandedGridColumn jx;
        private BandedGridColumn jy;
        private BandedGridColumn jz;
        private BandedGridColumn ka;
        private BandedGridColumn kb;
        private BandedGridColumn kc;
        private BandedGridColumn kd;
        private BandedGridColumn ke;
        private BandedGridColumn kf;
        private BandedGridColumn kg;
        private PanelControl mainButtonPanel;
        private PanelControl detailButtonPanel;
        private PanelControl ledgerButtonPanel;
        private BandedGridColumn kk;
        private BandedGridColumn kl;
        private BandedGridColumn km;
        private BandedGridColumn kn;
        private BandedGridColumn ko;
        private SimpleButton mainExcelButton;
        private SimpleButton detailExcelButton;
        private SimpleButton ledgerExcelButton;
        private BandedGridColumn ks;
        private BandedGridColumn kt;
        private BandedGridColumn ku;
        private BandedGridColumn kv;
        private BandedGridColumn kw;
        private BandedGridColumn kx;
        private BandedGridColumn ky;
        private BandedGridColumn kz;
        private BandedGridColumn la;
        private BandedGridColumn lb;
        private BandedGridColumn lc;
        private BandedGridColumn ld;
        private BandedGridColumn le;
        private BandedGridColumn lf;
        private BandedGridColumn lg;
        private BandedGridColumn lh;
        private BandedGridColumn li;
        private BandedGridColumn lj;
        private BandedGridColumn lk;
        private BandedGridColumn ll;
        private BandedGridColumn lm;
        private BandedGridColumn ln;
        private BandedGridColumn lo;
        private BandedGridColumn lp;
        private BandedGridColumn lq;
        private BandedGridColumn lr;
        private BandedGridColumn ls;
        private BandedGridColumn lt;
        private BandedGridColumn lu;
        private BandedGridColumn lv;
        private BandedGridColumn lw;
        private BandedGridColumn lx;
        private BandedGridColumn ly;
        private BandedGridColumn lz;
        private BandedGridColumn ma;
        private BandedGridColumn mb;
        private BandedGridColumn mc;
        private BandedGridColumn md;
        private BandedGridColumn me;
        private BandedGridColumn mf;
        private BandedGridColumn mg;
        private BandedGridColumn mh;
        private BandedGridColumn mi;
        private BandedGridColumn mj;
        private BandedGridColumn mk;
        private BandedGridColumn ml;
        private BandedGridColumn mm;
        private BandedGridColumn mn;
        private BandedGridColumn mo;
        private BandedGridColumn mp;
        private BandedGridColumn mq;
        private BandedGridColumn mr;
        private BandedGridColumn ms;
        private BandedGridColumn mt;
        private BandedGridColumn mu;
        private BandedGridColumn mv;
        private BandedGridColumn mw;
        private BandedGridColumn mx;
        private BandedGridColumn my;
        /// <summary>
        /// A CheckEdit starts unchecked. With AllowGrayed on it gains an indeterminate state, and
        /// Checked alone cannot tell that state from unchecked, while CheckState can.
        /// </summary>
        private CheckEdit onlyActiveCheck;
        private BandedGridColumn na;
        private BandedGridColumn nb;
        private BandedGridColumn nc;
        private BandedGridColumn nd;
        private BandedGridColumn ne;
        private BandedGridColumn nf;
        private BandedGridColumn ng;
        private BandedGridColumn nh;
        private BandedGridColumn ni;
        private BandedGridColumn nj;
        private BandedGridColumn nk;
        private BandedGridColumn nl;
        private BandedGridColumn nm;
        private BandedGridColumn nn;
        private BandedGridColumn no;
        private BandedGridColumn np;
        private BandedGridColumn nq;
        private BandedGridColumn nr;
        private BandedGridColumn ns;
        private BandedGridColumn nt;
        private XtraTabPage permissionPage;
        private GridControl permissionGrid;
        private BandedGridView permissionView;
        private BandedGridColumn nx;
        private BandedGridColumn ny;
        private BandedGridColumn nz;
        private BandedGridColumn oa;
        private BandedGridColumn ob;
        private BandedGridColumn oc;
        private BandedGridColumn od;
        private BandedGridColumn oe;
        private BandedGridColumn of;
        private BandedGridColumn og;
        private BandedGridColumn oh;
        private BandedGridColumn oi;
        private BandedGridColumn oj;
        private BandedGridColumn ok;
        private BandedGridColumn ol;
        private BandedGridColumn om;
        private BandedGridColumn oo;
        private BandedGridColumn op;
        private BandedGridColumn oq;
        private BandedGridColumn os;
        private BandedGridColumn ot;
        private BandedGridColumn ou;
        private BandedGridColumn ov;
        private BandedGridColumn ow;
        private PanelControl permissionButtonPanel;
        private SimpleButton permissionPrintButton;
        private SimpleButton permissionExcelButton;
        /// <summary>
        /// A GridBand groups column headers under one caption. Columns join a band through
        /// OwnerBand, and nested bands are held in the parent band's Children.
        /// </summary>
        private GridBand mainStockBand;
        private GridBand mainQuantityBand;
        private GridBand mainCostBand;
        private GridBand mainRatioBand;
        private GridBand mainDetailLineBand;
        private LabelControl warehouseLabel;
        private LookUpEdit warehouseLookUp;
        private SimpleButton permissionSearchButton;
        private XtraTabPage summaryPage;
        private GridControl summaryGrid;
        private GridBand mainDetailCostBand;
        private BandedGridColumn pl;
        private BandedGridColumn pm;
        private BandedGridColumn pn;
        private GridBand detailLineBand;
        private BandedGridColumn pp;
        private BandedGridColumn pq;
        private BandedGridColumn pr;
        private BandedGridColumn ps;
        private BandedGridColumn pt;
        private GridBand detailCostBand;
        private BandedGridColumn pv;
        private BandedGridColumn pw;
        private BandedGridColumn px;
        private BandedGridColumn py;
        private BandedGridColumn pz;
        private BandedGridColumn qa;
        private GridBand detailRatioBand;
        private BandedGridColumn qc;
        private BandedGridColumn qd;
        private BandedGridColumn qe;
        private BandedGridColumn qf;
        private BandedGridColumn qg;
        private BandedGridColumn qh;
        private GridBand ledgerItemBand;
        private BandedGridColumn qj;
        private BandedGridColumn qk;
        private BandedGridColumn ql;
        private BandedGridColumn qm;
        private BandedGridColumn qn;
        private BandedGridColumn qo;
        private GridBand ledgerCostBand;
        private BandedGridColumn qq;
        private BandedGridColumn qr;
        private BandedGridColumn qs;
        private BandedGridColumn qt;
        private BandedGridColumn qu;
        private BandedGridView summaryView;
        private BandedGridColumn qw;
        private BandedGridColumn qx;
        private BandedGridColumn qy;
        private BandedGridColumn qz;
        private BandedGridColumn ra;
        private BandedGridColumn rb;
        private BandedGridColumn rc;
        private BandedGridColumn rd;
        private BandedGridColumn re;
        private BandedGridColumn rf;
        private BandedGridColumn rg;
        private PanelControl summaryButtonPanel;
        private SimpleButton summaryExcelButton;
        private BandedGridColumn rj;
        private BandedGridColumn rk;
        private BandedGridColumn rl;
        private CheckEdit detailModeCheck;
        private BandedGridColumn ro;
        private XtraTabPage stockPage;
        private GridControl stockGrid;
        private BandedGridView stockDetailView;
        private GridBand ledgerDetailDocumentBand;
        private BandedGridColumn rt;
        private BandedGridColumn ru;
        private BandedGridColumn rv;
        private GridBand ledgerDetailCostBand;
        private BandedGridColumn rx;
        private BandedGridColumn ry;
        private BandedGridColumn rz;
        private BandedGridColumn sa;
        private BandedGridColumn sb;
        private GridBand summaryGroupBand;
        private BandedGridColumn sd;
        private BandedGridColumn se;
        private BandedGridColumn sf;
        private BandedGridColumn sg;
        private BandedGridColumn sh;
        private BandedGridColumn si;
        private GridBand stockItemBand;
        private BandedGridColumn sk;
        private BandedGridColumn sl;
        private BandedGridColumn sm;
        private BandedGridColumn sn;
        private BandedGridColumn so;
        private BandedGridColumn sp;
        private GridBand stockCostBand;
        private BandedGridColumn sr;
        private BandedGridColumn ss;
        private BandedGridColumn st;
        private BandedGridColumn su;
        private BandedGridColumn sv;
        private BandedGridColumn sw;
        private BandedGridView stockView;
        private GridBand stockRatioBand;
        private BandedGridColumn sz;
        private GridBand stockDetailDocumentBand;
        private BandedGridColumn tb;
        private BandedGridColumn tc;
        private BandedGridColumn td;
        private BandedGridColumn te;
        private BandedGridColumn tf;
        private GridBand stockDetailCostBand;
        private BandedGridColumn th;
        private BandedGridColumn ti;
        private BandedGridColumn tj;
        private BandedGridColumn tk;
        private BandedGridColumn tl;
        private BandedGridColumn tm;
        private GridBand stockDetailRatioBand;
        private BandedGridColumn to;
        private BandedGridColumn tp;
        private BandedGridColumn tq;
        private BandedGridColumn tr;
        private BandedGridColumn ts;
        private BandedGridColumn tt;
        private GridBand brandBand;
        private BandedGridColumn tv;
        private BandedGridColumn tw;
        private BandedGridColumn tx;
        private BandedGridColumn ty;
        private BandedGridColumn tz;
        private BandedGridColumn ua;
        private PanelControl stockButtonPanel;
        private SimpleButton stockExcelButton;
        private CheckEdit includeZeroCheck;
        private BandedGridColumn ue;
        private BandedGridColumn uf;
        private GridBand brandRatioBand;
        private GridBand claimBand;
        private GridBand claimCostBand;
        private GridBand claimRatioBand;
        private GridBand claimDetailLineBand;
        private GridBand claimDetailCostBand;
        private GridBand permissionBand;
        private GridBand permissionCostBand;
        private GridBand uo;
        private GridBand up;
        private XtraTabPage brandPage;
        private PanelControl brandFilterPanel;
        private LabelControl brandCompanyLabel;
        private LookUpEdit brandCompanyLookUp;
        private _dateEdit brandEndDateEdit;
        private _dateEdit brandStartDateEdit;
        private LabelControl brandDateLabel;
        private SimpleButton brandSearchButton;
        private PanelControl brandButtonPanel;
        private SimpleButton brandExcelButton;
        private GridControl brandGrid;
        private BandedGridView brandView;
        private GridBand vc;
        private BandedGridColumn vd;
        private BandedGridColumn ve;
        private BandedGridColumn vf;
        private BandedGridColumn vg;
        private GridBand vh;
        private BandedGridColumn vi;
        private BandedGridColumn vj;
        private GridBand vk;
        private BandedGridColumn vl;
        private BandedGridColumn vm;
        private BandedGridColumn vn;
        private GridBand vo;
        private BandedGridColumn vp;
        private BandedGridColumn vq;
        private BandedGridColumn vr;
        private GridBand brandCustomBand;
        private BandedGridColumn vt;
        private BandedGridColumn vu;
        private BandedGridColumn vv;
        private BandedGridColumn vw;
        private BandedGridColumn vx;
        private BandedGridColumn vy;
        private BandedGridColumn vz;
        private BandedGridColumn wa;
        private BandedGridColumn wb;
        private BandedGridColumn wc;
        private BandedGridColumn wd;
        private BandedGridColumn we;
        private BandedGridColumn wf;
        private GridBand wg;
        private GridBand wh;
        private GridBand wi;
        private GridBand openOrderBand;
        private BandedGridColumn wk;
        private BandedGridColumn wl;
        private BandedGridColumn wm;
        private GridBand wn;
        private GridBand wo;
        private GridBand wp;
        private GridBand wq;
        private GridBand wr;
        private GridBand ws;
        private GridBand requestBand;
        private GridBand mainCustomBand;
        private SimpleButton printButton;
        /// <summary>
        /// Clicking the main part of a DropDownButton raises Click, while the arrow opens whatever
        /// is set as DropDownControl, for example a PopupMenu.
        /// </summary>
        private DropDownButton periodButton;
        /// <summary>
        /// A PopupMenu shows only when its Manager refers to a BarManager, and its links may only
        /// point to items registered with that same manager.
        /// </summary>
        private PopupMenu periodMenu;
        /// <summary>
        /// A BarButtonItem reports a click through ItemClick, not Click. The item exists once in
        /// its manager and can appear in several menus through links.
        /// </summary>
        private BarButtonItem currentMonthItem;
        private BarButtonItem previousMonthItem1;
        private BarButtonItem previousMonthItem2;
        private BarButtonItem previousMonthItem3;
        private BarButtonItem previousMonthItem4;
        private BarButtonItem customRangeItem;
        /// <summary>
        /// A BarManager needs its Form set. Bars and popup menus tied to it show only through that
        /// manager.
        /// </summary>
        private BarManager barManager;
        /// <summary>
        /// These four BarDockControls are the top, bottom, left and right areas a BarManager docks
        /// bars into. They belong to the manager and are not placed by hand.
        /// </summary>
        private BarDockControl xf;
        private BarDockControl xg;
        private BarDockControl xh;
        private BarDockControl xi;
        private XtraTabPage claimPage;
        private GridControl claimGrid;
        private BandedGridView claimDetailView;
        private BandedGridColumn xm;
        private BandedGridColumn xn;
        private BandedGridColumn xo;
        private BandedGridColumn xp;
        private BandedGridColumn xq;
        private BandedGridColumn xr;
        private BandedGridColumn xs;
        private BandedGridColumn xt;
        private BandedGridColumn xu;
        private BandedGridColumn xv;
        private BandedGridColumn xw;
        private BandedGridColumn xx;
        private BandedGridColumn xy;
        private BandedGridColumn xz;
        private BandedGridColumn ya;
        private BandedGridColumn yb;
        private BandedGridColumn yc;
        private BandedGridColumn yd;
        private BandedGridColumn ye;
        private BandedGridColumn yf;
        private BandedGridColumn yg;
        private BandedGridColumn yh;
        private BandedGridColumn yi;
        private BandedGridColumn yj;
        private BandedGridColumn yk;
        private BandedGridColumn yl;
        private BandedGridColumn ym;
        private BandedGridColumn yn;
        private BandedGridView claimView;
        private BandedGridColumn yp;
        private BandedGridColumn yq;
        private BandedGridColumn yr;
        private BandedGridColumn ys;
        private BandedGridColumn yt;
        private BandedGridColumn yu;
        private BandedGridColumn yv;
        private BandedGridColumn yw;
        private BandedGridColumn yx;
        private BandedGridColumn yy;
        private BandedGridColumn yz;
        private BandedGridColumn za;
        private BandedGridColumn zb;
        private BandedGridColumn zc;
        private BandedGridColumn zd;
        private BandedGridColumn ze;
        private BandedGridColumn zf;
        private BandedGridColumn zg;
        private BandedGridColumn zh;
        private BandedGridColumn zi;
        private BandedGridColumn zj;
        private BandedGridColumn zk;
        private BandedGridColumn zl;
        private BandedGridColumn zm;
        private BandedGridColumn zn;
        private BandedGridColumn zo;
        private BandedGridColumn zp;
        private BandedGridColumn zq;
        private BandedGridColumn zr;
        private BandedGridColumn zs;
        private BandedGridColumn zt;
        private BandedGridColumn zu;
        private BandedGridColumn zv;
        private BandedGridColumn zw;
        private BandedGridColumn zx;
        private BandedGridColumn zy;
        private BandedGridColumn zz;
        private BandedGridColumn aaa;
        private BandedGridColumn aab;
        private BandedGridColumn aac;
        private BandedGridColumn aad;
        private PanelControl claimButtonPanel;
        private SimpleButton claimExcelButton;
        private GridBand aag;
        private GridBand aah;
        private GridBand aai;
        private GridBand aaj;
        private GridBand aak;
        private GridBand aal;
        private GridBand claimCustomBand;
        private GridBand aan;
        private GridBand aao;
        private GridBand aap;
        private GridBand aaq;
        private GridBand aar;
        private GridBand aas;
        private GridBand aat;
        private BandedGridColumn aau;
        private BandedGridColumn aav;
        private BandedGridColumn aaw;
        private GridBand aax;
        private GridBand aay;
        private GridBand aaz;
        private GridBand aba;
        private GridBand abb;
        private GridBand abc;
        private BandedGridColumn abd;
        private BandedGridColumn abe;
        private BandedGridColumn abf;
        private GridBand abg;
        private GridBand abh;
        private GridBand abi;
        private GridBand abj;
        private GridBand abk;
        private GridBand abl;
        private GridBand abm;
        private GridBand detailCustomBand;
        private CheckEdit includeInactiveCheck;
    }
}
