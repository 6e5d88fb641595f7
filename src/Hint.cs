/// <summary>
/// Each new hint takes the next number from a static counter, starting at 1, and fetches its text
/// with key "hint" plus that number.
/// </summary>
public class Hint
{
		public static int idCounter = 0;
		public int id;
		public string text;

		public Hint()
		{
				idCounter++;
				id = idCounter;
				text = Loca.Text("hint"+id);
		}
}
