# Writes custom.xls, a custom stimulus template as CreateStimulus (WaveCustomXLS) reads it:
# row 2 holds the sample rate (C), the values column (F), the first value row (G, 0-based),
# the cyclic flag (J) and the decimals (M); the values run down that column to its first empty cell.
import xlwt
wb = xlwt.Workbook()
ws = wb.add_sheet("Stimulus")
for col, text in ((0, "Stimulus"), (2, "Sample rate"), (5, "Column"), (6, "First row"), (9, "Cyclic"), (12, "Decimals")):
    ws.write(0, col, text)
for col, value in ((2, 2), (5, "B"), (6, 3), (9, 0), (12, 1)):
    ws.write(1, col, value)
ws.write(2, 0, "Time"); ws.write(2, 1, "Value")
for i, v in enumerate((10, 20, 30, 20, 10)):
    ws.write(3 + i, 0, 2 * i); ws.write(3 + i, 1, v)
ws.write(8, 0, "End")
wb.save("custom.xls")
