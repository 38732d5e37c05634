/*
 * End-to-end tests that drive the program's real classes: the main form's schema and notation
 * lists, drawing the designer into a bitmap, relational and object-oriented generation from one
 * shared model, changed items and stored answers surviving regeneration until reset, a save and
 * load round trip, and generated SQL and C#. Several tests replace the contents of the
 * DataContainer.Instance singleton, which the form and the serializer also read, so the assembly
 * turns off parallel test runs. Answer replies to generation questions and counts them, and Model
 * builds the fixture that most tests start from.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dataMagus.Common;
using dataMagus.Common.Logical;
using dataMagus.Common.Physical;
using dataMagus.Common.Physical.Objectoriented;
using dataMagus.Common.Physical.Relational;
using dataMagus.Data;
using dataMagus.Forms;
using dataMagus.Forms.Controls;
using dataMagus.Main;
using dataMagus.PlugIns.Generator;
using dataMagus.PlugIns.Notation;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Replies to every question with Choice and counts the calls, so tests can tell a stored
	/// answer that was reused from a question asked again.
	/// </summary>
	private class Answer : IUserInteraction
	{
		public string Choice = "Address";
		public int Asked;
		
		public string Ask(string question, string[] options)
		{
			Asked++;
			// Fails the calling test when the offered options don't include Choice.
			Assert.Contains(Choice, options);
			return Choice;
		}
	}
	
	private static Entity Entity(string name, params EntityAttribute[] attributes)
	{
		return new Entity { Name = name, Attributes = attributes.ToList() };
	}
	
	private static Relationship Relationship(string name, string from, Cardinality fromCardinality, string to, Cardinality toCardinality)
	{
		return new Relationship { Name = name, From = from, FromCardinality = fromCardinality, To = to, ToCardinality = toCardinality };
	}
	
	/// <summary>Customer 1:n Order, Order n:m Product, Customer 1:1 Address, and a relationship from no entity.</summary>
	private static LogicalSchema Model()
	{
		EntityAttribute id = new EntityAttribute { Name = "Id", DataType = DataType.Integer, Key = true };
		LogicalSchema model = new LogicalSchema();
		model.Entities.Add(Entity("Customer", id, new EntityAttribute { Name = "Name" }));
		model.Entities.Add(Entity("Order", id, new EntityAttribute { Name = "Total", DataType = DataType.Decimal }));
		model.Entities.Add(Entity("Product", id));
		model.Entities.Add(Entity("Address", id));
		model.Relationships.Add(Relationship("Places", "Customer", Cardinality.One, "Order", Cardinality.Many));
		model.Relationships.Add(Relationship("Contains", "Order", Cardinality.Many, "Product", Cardinality.Many));
		model.Relationships.Add(Relationship("Lives", "Customer", Cardinality.One, "Address", Cardinality.One));
		// Ghost starts at an entity that doesn't exist; the later counts of four foreign keys and
		// five tables show it yields neither.
		model.Relationships.Add(Relationship("Ghost", "Nobody", Cardinality.One, "Order", Cardinality.Many));
		return model;
	}
	
	/// <summary>
	/// Reads a private instance field by reflection; a wrong name makes GetField return null and
	/// GetValue then throws a NullReferenceException.
	/// </summary>
	private static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}
	
	[Fact]
	public void StartListsSchemasAndTheirNotations()
	{
		// Empties the singleton so the form starts from a blank model whatever earlier tests left
		// in it.
		DataContainer.Instance.Exchange(new LogicalSchema(), new PhysicalItemContainer());
		using(MainForm form = new MainForm())
		{
			form.Show();
			ToolStripComboBox schemas = Field<ToolStripComboBox>(form, "schemaComboBox");
			ToolStripComboBox notations = Field<ToolStripComboBox>(form, "notationComboBox");
			Assert.Equal("0: Logical schema", schemas.SelectedItem);
			Assert.Equal("0: Entity-Relationship", notations.SelectedItem);
			
			// Items carry an index prefix such as "0: ", so the relational entry is found by its
			// suffix.
			int relational = schemas.Items.IndexOf(schemas.Items.Cast<string>().Single(s => s.EndsWith("Relational schema")));
			schemas.SelectedIndex = relational;
			Assert.Equal("0: Table", notations.SelectedItem);
			Assert.IsType<PhysicalRelationalSchema>(Field<SchemaControl>(form, "designerSchemaControl").Schema);
		}
	}
	
	[Fact]
	public void DesignerDrawsBoxesAndConnectionIntoImage()
	{
		LogicalSchema model = Model();
		model.NotationType = typeof(EntityRelationshipNotation);
		using(SchemaControl designer = new SchemaControl { Size = new Size(800, 600), BackColor = Color.White, Schema = model })
		using(Bitmap image = new Bitmap(640, 480))
		{
			// Four entities give four controls; the relationships add none.
			designer.ChangedNotation();
			Assert.Equal(4, designer.Controls.Count);
			Rectangle customer = designer.FindControl(model.Entities[0]).Bounds;
			Rectangle order = designer.FindControl(model.Entities[1]).Bounds;
			
			designer.DrawSchema(Graphics.FromImage(image));
			// A pixel three inside the Customer box's lower-right corner must carry the element
			// color.
			Assert.Equal(ApplicationOptions.Default.ElementColor.ToArgb(), image.GetPixel(customer.Right - 3, customer.Bottom - 3).ToArgb());
			// The mean of both boxes' vertical centres, e.g. Customer 10..50 and Order 20..60 give
			// (10+50+20+60)/4 = 35.
			int y = (customer.Top + customer.Bottom + order.Top + order.Bottom) / 4;
			// Scans the columns strictly between the two boxes, from customer.Right+1 to
			// order.Left-2, and seven rows around y for the line color; this takes Order to lie
			// right of Customer.
			Assert.Contains(Enumerable.Range(customer.Right + 1, order.Left - customer.Right - 2), x => Enumerable.Range(y - 3, 7).Any(py => ApplicationOptions.Default.LineColor.ToArgb() == image.GetPixel(x, py).ToArgb()));
		}
	}
	
	[Fact]
	public void RelationalRulesGiveTablesKeysAndAskForOneToOne()
	{
		PhysicalRelationalSchema schema = new PhysicalRelationalSchema();
		Answer answer = new Answer();
		schema.Generate(Model(), new PhysicalItemContainer(), answer);
		
		// Entity tables come first, then a join table named From_To for the n:m relationship.
		Assert.Equal(new[] { "Customer", "Order", "Product", "Address", "Order_Product" }, schema.Tables.Select(t => t.Name));
		// The 1:n relationship puts Customer_Id on its many side, Order.
		Assert.Equal(new[] { "Id", "Total", "Customer_Id" }, schema.Tables[1].Columns.Select(c => c.Name));
		Assert.Equal(new[] { "Order_Id", "Product_Id" }, schema.Tables[4].Columns.Where(c => c.PrimaryKey).Select(c => c.Name));
		// With Choice "Address", the 1:1 key column goes into Address.
		Assert.Equal(new[] { "Id", "Customer_Id" }, schema.Tables[3].Columns.Select(c => c.Name));
		Assert.Equal(new[] { "FK_Places:Order>Customer", "FK_Contains_Order:Order_Product>Order", "FK_Contains_Product:Order_Product>Product", "FK_Lives:Address>Customer" }, schema.ForeignKeys.Select(f => f.Name + ":" + f.From + ">" + f.To));
		// Only the 1:1 relationship asks a question.
		Assert.Equal(1, answer.Asked);
	}
	
	[Fact]
	public void ChangedDataAndAnswersStayUntilTheirReset()
	{
		PhysicalRelationalSchema schema = new PhysicalRelationalSchema();
		PhysicalItemContainer data = new PhysicalItemContainer();
		Answer answer = new Answer();
		schema.Generate(Model(), data, answer);
		// Renaming a table and marking it changed makes the next Generate keep the name, and the
		// foreign key to it follows.
		schema.Tables[0].Name = "Client";
		data.Change(schema.Tables[0]);
		
		schema.Generate(Model(), data, answer);
		// The first answer is stored in data, so regenerating doesn't ask again.
		Assert.Equal(1, answer.Asked);
		Assert.Equal("Client", schema.Tables[0].Name);
		Assert.Equal("Client", schema.ForeignKeys[0].To);
		
		// Judged by the asserts, the first flag drops changed items and the second drops stored
		// answers.
		data.Reset(schema, true, false);
		schema.Generate(Model(), data, answer);
		Assert.Equal("Customer", schema.Tables[0].Name);
		Assert.Equal(1, answer.Asked);
		data.Reset(schema, false, true);
		schema.Generate(Model(), data, answer);
		Assert.Equal(2, answer.Asked);
	}
	
	[Fact]
	public void SerializerKeepsModelChangedItemsAndAnswers()
	{
		PhysicalRelationalSchema schema = new PhysicalRelationalSchema();
		PhysicalItemContainer data = new PhysicalItemContainer();
		schema.Generate(Model(), data, new Answer());
		// Tables[4] is Order_Product with two columns, which the loaded item's column count
		// checks.
		data.Change(schema.Tables[4]);
		string path = Path.GetTempFileName();
		// Save reads the singleton, so model and data go into it first and are then cleared to
		// prove that Load restores them.
		DataContainer.Instance.Exchange(Model(), data);
		new DataContainerSerializer().Save(DataContainer.Instance, path);
		DataContainer.Instance.Exchange(new LogicalSchema(), new PhysicalItemContainer());
		
		new DataContainerSerializer().Load(path);
		DataContainer loaded = DataContainer.Instance;
		Assert.Equal(DataType.Decimal, loaded.LogicalSchema.Entities[1].Attributes[1].DataType);
		Assert.True(loaded.LogicalSchema.Entities[1].Attributes[0].Key);
		Assert.Equal(Cardinality.Many, loaded.LogicalSchema.Relationships[1].ToCardinality);
		Assert.Equal(2, ((Table)loaded.PhysicalData.Items.Single()).Columns.Count);
		Assert.Equal("Address", loaded.PhysicalData.Interactions.Single().Answer);
		
		File.WriteAllText(path, "no dataMagus file");
		// A file that can't be read throws and leaves the current singleton contents in place.
		Assert.Throws<InvalidOperationException>(() => new DataContainerSerializer().Load(path));
		Assert.Same(loaded.LogicalSchema, DataContainer.Instance.LogicalSchema);
	}
	
	[Fact]
	public void SqlHoldsTablesPrimaryAndForeignKeys()
	{
		PhysicalRelationalSchema schema = new PhysicalRelationalSchema();
		schema.Generate(Model(), new PhysicalItemContainer(), new Answer());
		string sql = new SqlGenerator().Generate(schema);
		
		// The exact text includes newlines and tabs; the key column gets NOT NULL and Decimal
		// becomes DECIMAL(18,2).
		Assert.Contains("CREATE TABLE \"Order\" (\n\t\"Id\" INTEGER NOT NULL,\n\t\"Total\" DECIMAL(18,2),\n\t\"Customer_Id\" INTEGER,\n\tPRIMARY KEY (\"Id\")\n);", sql);
		Assert.Contains("PRIMARY KEY (\"Order_Id\", \"Product_Id\")", sql);
		Assert.Contains("ALTER TABLE \"Address\" ADD CONSTRAINT \"FK_Lives\" FOREIGN KEY (\"Customer_Id\") REFERENCES \"Customer\" (\"Id\");", sql);
		// Splitting on a phrase gives one more part than it has occurrences: five tables and four
		// foreign keys.
		Assert.Equal(5, sql.Split(new[] { "CREATE TABLE" }, StringSplitOptions.None).Length - 1);
		Assert.Equal(4, sql.Split(new[] { "FOREIGN KEY" }, StringSplitOptions.None).Length - 1);
	}
	
	[Fact]
	public void ObjectorientedRulesGiveCSharpThatCompiles()
	{
		PhysicalObjectorientedSchema schema = new PhysicalObjectorientedSchema();
		// Object-oriented generation is given no user interaction, so it must not ask.
		schema.Generate(Model(), new PhysicalItemContainer(), null);
		string code = new CSharpGenerator().Generate(schema);
		
		// Compiles the generated source in memory; the code is the failure message when errors
		// occur.
		CompilerResults results = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(new CompilerParameters { GenerateInMemory = true }, code);
		Assert.False(results.Errors.HasErrors, code);
		Type order = results.CompiledAssembly.GetType("Order");
		// List`1 is the runtime name of a generic list. Order holds a Customer reference for 1:n
		// and a Products list for n:m.
		Assert.Equal(new[] { "Int32 Id", "Decimal Total", "Customer Customer", "List`1 Products" }, order.GetProperties().Select(p => p.PropertyType.Name + " " + p.Name));
		Assert.Equal(typeof(List<>).MakeGenericType(order), results.CompiledAssembly.GetType("Customer").GetProperty("Orders").PropertyType);
		Assert.NotNull(results.CompiledAssembly.GetType("Address").GetProperty("Customer"));
	}
	
	[Fact]
	public void DialogCaptionFollowsUICulture()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		try
		{
			// AboutForm sets its caption at construction from the UI culture's resources, so a new
			// form is built for each culture.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("de");
			Assert.Equal("Über dataMagus", new AboutForm().Text);
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en");
			Assert.Equal("About dataMagus", new AboutForm().Text);
		}
		finally
		{
			// Restores the culture so later tests on this thread aren't affected.
			Thread.CurrentThread.CurrentUICulture = culture;
		}
	}
}
