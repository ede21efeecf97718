using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PCinfo
{
	public partial class ChartView : UserControl
	{
		public ChartView()
		{
			InitializeComponent();
			
			// Instances
			values = new double[10];
			pos = nbValues = nbTotal = 0;
			averageValue = 0;
			maxValue = 0;
			useMaxValue = false;
			nullMin = true;
			
			// Couleurs
			color1 = Color.DarkGreen;
			color2 = Color.LightGreen;
		}
		
		public System.Drawing.Color color1,color2;
		
		double[] values;            // Valeurs du graphe
		uint pos,nbValues,nbTotal;  // Position d'insertion dans "values", nombre de valeurs entrées
		double averageValue;        // Valeur moyenne des données sur toute la durée
		double maxValue;            // Valeur maximum permise
		bool useMaxValue;           // Valeur maximum ?
		bool nullMin;               // Convertir les valeurs négatives en nulles ?
		
		// Mettre true pour utiliser 0 comme minimum dans le graphe au lieu de la plus petite valeur permise
		public bool NullAsMinimum {
			get { return nullMin; }
			set { nullMin = value; }
		}
		
		// Définir une valeur max
		public void SetMax(double n) {
			maxValue = n;
			useMaxValue = true;
		}
		
		// Redéfinir le nombre de valeurs maximum
		public uint MaxValues {
			get { return (uint)values.Length; }
			set {
				if( value > 0 ) {
					// Réinitialiser
					values = new double[value];
					// Resizing discards all stored values.
					pos = nbValues = nbTotal = 0;
				}
			}
		}
		
		// Ajouter une valeur
		public void Add(double n) {
			// Ajouter à la valeur moyenne
			nbTotal++;
			// Running mean over every value ever added, not only those still in the buffer. For
			// example, a mean of 4 after 3 values, then adding 8, gives (4*3+8)/4 = 5.
			averageValue = ((averageValue*(nbTotal-1)) + n) / nbTotal;
			
			// Insérer
			if( nbValues < values.Length ) // Nb valeurs max non atteint ?
				nbValues++;               // Incrémenter nb valeurs
			values[pos] = n;              // Insérer à la position actuelle
			// Ring buffer: pos is always the next slot to write, so the newest value sits at pos-1
			// and the oldest gets overwritten once the buffer is full.
			pos = ((pos + 1) % (uint)values.Length); // Incrémenter la position, revenir au début si atteint la fin
		}
		
		// Réinitialiser
		public void Reset() {
			pos = nbValues = nbTotal = 0;
			averageValue = 0;
		}
		
		// Maximum éffectif (actuel)
		public double getMax() {
			// Maximum défini ?
			if(useMaxValue) {
				return maxValue;
			}
			
			// Sinon, choisir le + grand parmi les valeurs dans le buffer, et la valeur moyenne
			double max = values[0];
			// Until the buffer is full, the filled slots are exactly 0..nbValues-1; after that,
			// every slot holds a value.
			for( int i=1; i < nbValues; i++ ) {
				max = Math.Max(max,values[i]);
			}
			return Math.Max(max,averageValue);
		}
		
		// Minimum éffectif (actuel)
		public double getMin() {
			// Mode 0 minimum ?
			if( nullMin ) {
				return 0;
			}
			
			// Choisir la plus petite des valeurs dans le buffer, et la valeur moyenne
			double min = values[0];
			for( int i=1; i < nbValues; i++ ) {
				min = Math.Min(min,values[i]);
			}
			return Math.Min(min,averageValue);
		}
		
		// Moyenne (moyenne sur toutes les valeurs)
		public double getAvg() {
			return averageValue;
		}
		
		void ChartViewPaint(object sender, PaintEventArgs e)
		{
			// Pas assez de valeurs ? ne rien dessiner
			if( nbValues < 2 ) return;

			// Autres variables
			double mn = getMin();
			double mx = getMax();
			// Equal bounds would make the vertical scale divide by zero.
			if( mx == mn ) {
				return;
			}

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Outils de dessin
			Pen p1 = new Pen(color1,1.0f);
			Pen p2 = new Pen(color2,1.0f);

			// Tracer la ligne de la valeur moyenne
			int xm = this.Width - this.Width * (int)nbValues / values.Length;
			// Screen y grows downward, so values are subtracted from Height.
			int ym = (int)(this.Height - (averageValue-mn)*(this.Height/(mx-mn)));
			e.Graphics.DrawLine(p1,xm,ym,Width,ym);

			// Tracer toutes les valeurs
			for(int i = 0; i < nbValues-1; i++ )
			{
				// Point courant
				double val = values[(((int)pos - 1 - i) + values.Length) % values.Length];
				// Newest value at the right edge: with Width 200 and 10 slots, i=1 gives x=180.
				int x = this.Width - this.Width * i / values.Length;
				int y = (int)(Height - (val-mn)*(Height/(mx-mn)));

				// Point suivant
				double val2 = values[(((int)pos - 1 - (i+1)) + values.Length) % values.Length];
				int x2 = this.Width - this.Width * (i+1) / values.Length;
				int y2 = (int)(Height - (val2-mn)*(Height/(mx-mn)));

				e.Graphics.DrawLine(p2,x,y,x2,y2);
			}

			// Libérer
			p1.Dispose();
			p2.Dispose();
		}
	}
}
