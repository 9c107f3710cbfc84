-- Sample rows for trying the test viewer. They stand in for what the program that runs the formula
-- tests would store; the images they name are in stubs/images/. Loading them replaces all rows.
DELETE FROM configuration;
DELETE FROM test;
DELETE FROM testtype;
INSERT INTO testtype (TestTypeID, Type) VALUES (1, 'Fracciones'), (2, 'Raíces'), (3, 'Matrices');
INSERT INTO test (TestID, TestTypeID, MathMLOriginal, ImageOriginal, MathMLResult, ImageResult, IsCorrect, Comments, Date) VALUES
(1, 1, '<math><mfrac><mn>1</mn><mn>2</mn></mfrac><mo>+</mo><mfrac><mn>1</mn><mn>4</mn></mfrac></math>', '1.png',
    '<math><mfrac><mn>1</mn><mn>2</mn></mfrac><mo>+</mo><mfrac><mn>1</mn><mn>4</mn></mfrac></math>', '1.png', 1, NULL, '2026-11-02 10:15:00'),
(2, 1, '<math><mfrac><mn>2</mn><mn>3</mn></mfrac><mo>-</mo><mfrac><mn>1</mn><mn>6</mn></mfrac></math>', '2.png',
    '<math><mfrac><mn>2</mn><mn>3</mn></mfrac><mo>-</mo><mfrac><mn>6</mn><mn>1</mn></mfrac></math>', '2.png', 0, 'Numerador y denominador invertidos', '2026-11-20 17:40:00'),
(3, 2, '<math><msqrt><mi>x</mi><mo>+</mo><mn>1</mn></msqrt></math>', '3.png',
    '<math><msqrt><mi>x</mi><mo>+</mo><mn>1</mn></msqrt></math>', '3.png', 1, NULL, '2026-12-01 09:00:00'),
(4, 2, '<math><msqrt><mi>a</mi></msqrt><mo>+</mo><mi>b</mi></math>', '4.png',
    '<math><msqrt><mi>a</mi><mo>+</mo><mi>b</mi></msqrt></math>', '4.png', 0, 'La raíz abarca demasiado', '2026-12-05 12:30:00'),
(5, 3, '<math><mtable><mtr><mtd><mi>a</mi></mtd><mtd><mi>b</mi></mtd></mtr><mtr><mtd><mi>c</mi></mtd><mtd><mi>d</mi></mtd></mtr></mtable></math>', '5.png',
    '<math><mtable><mtr><mtd><mi>a</mi></mtd><mtd><mi>b</mi></mtd></mtr><mtr><mtd><mi>c</mi></mtd><mtd><mi>d</mi></mtd></mtr></mtable></math>', '5.png', 1, NULL, '2026-12-10 16:05:00');
INSERT INTO configuration (TestID, Name, Value) VALUES
(1, 'Fuente', 'Arial'), (1, 'Zoom', '100'),
(2, 'Fuente', 'Times'), (2, 'Zoom', '150'),
(3, 'Fuente', 'Arial'), (3, 'Zoom', '150'), (3, 'Resolución', '300'),
(4, 'Fuente', 'Times'), (4, 'Resolución', '72'),
(5, 'Fuente', 'Arial'), (5, 'Zoom', '100');
